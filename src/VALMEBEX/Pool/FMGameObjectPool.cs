/*
 * Hands out copies of the prefab, reusing released ones first. Get pops the last released object
 * and reactivates it, or instantiates a new child and gives the pool to that child's IFMPoolable
 * components. Release only pushes the object; it neither deactivates it nor checks for duplicates.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VALMEBEX.Pool
{
    public class FMGameObjectPool : MonoBehaviour
    {
        [SerializeField] private GameObject prefab;
        private readonly Stack<GameObject> released = new Stack<GameObject>();

        public GameObject Get()
        {
            if (released.Count > 0)
            {
                var releasedObject = released.Pop();
                releasedObject.SetActive(true);
                return releasedObject;
            }

            var obj = Instantiate(prefab, transform);
            foreach (var poolable in obj.GetComponents<IFMPoolable>())
            {
                poolable.SetPool(this);
            }

            return obj;
        }

        public void Release(GameObject obj) => released.Push(obj);
    }
}
