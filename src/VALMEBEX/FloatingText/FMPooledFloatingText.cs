/*
 * Returns its GameObject to the assigned pool whenever it is deactivated, as FMFloatingText does
 * after its lifetime.
 */
using VALMEBEX.Pool;
using UnityEngine;

namespace VALMEBEX.FloatingText
{
    public class FMPooledFloatingText : MonoBehaviour, IFMPoolable
    {
        private FMGameObjectPool pool;

        private void OnDisable()
        {
            pool.Release(gameObject);
        }

        public void SetPool(FMGameObjectPool gameObjectPool)
        {
            pool = gameObjectPool;
        }
    }
}
