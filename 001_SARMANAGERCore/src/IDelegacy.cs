/*
 * Contract for an object with a no-argument Execute that returns a bool.
 */
namespace SAR.MANAGER.Core
{
    interface IDelegacy
    {
        bool Execute();
    }
}
