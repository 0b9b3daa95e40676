/*
 * Contract for a no-argument Execute whose result type the caller chooses as T.
 */
namespace SAR.MANAGER.Core
{
    interface IDelegacyT
    {
        T Execute<T>();
    }
}
