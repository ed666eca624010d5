/*
 * Takes a GameObject from the pool and passes the info to its FMFloatingText, which must be on
 * that object.
 */
using VALMEBEX.Pool;
using UnityEngine;

namespace VALMEBEX.FloatingText
{
    public class FMFloatingTextSpawner : MonoBehaviour
    {
        [SerializeField] private FMGameObjectPool floatingTextPool;

        public static FMFloatingTextSpawner Instance;
        
        private void Awake()
        {
            // If several spawners exist, the last one to run Awake is kept.
            Instance = this;
        }

        public void Spawn(FloatingTextInfo info, bool hitAnimation = false)
        {
            var obj = floatingTextPool.Get();
            var component = obj.GetComponent<FMFloatingText>();
            component.Set(info, hitAnimation);
        }
    }

}
