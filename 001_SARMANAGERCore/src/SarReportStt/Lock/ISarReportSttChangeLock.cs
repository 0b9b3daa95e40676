/*
 * Contract for a behavior that changes a lock state and reports success.
 */
namespace SAR.MANAGER.Core.SarReportStt.Lock
{
    interface ISarReportSttChangeLock
    {
        bool Run();
    }
}
