/*
 * Contract for a SAR_FORM lock-change behavior; Run reports success as a bool.
 */
namespace SAR.MANAGER.Core.SarForm.Lock
{
    interface ISarFormChangeLock
    {
        bool Run();
    }
}
