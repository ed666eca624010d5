/*
 * Lets the pool hand itself to each component of a newly made object.
 */
namespace VALMEBEX.Pool
{
    public interface IFMPoolable
    {
        void SetPool(FMGameObjectPool gameObjectPool);
    }
}
