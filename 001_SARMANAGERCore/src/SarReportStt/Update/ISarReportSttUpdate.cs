/*
 * Contract for a behavior that updates a record and reports success.
 */
namespace SAR.MANAGER.Core.SarReportStt.Update
{
    interface ISarReportSttUpdate
    {
        bool Run();
    }
}
