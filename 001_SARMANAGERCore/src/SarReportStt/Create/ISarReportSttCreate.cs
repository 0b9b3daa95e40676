/*
 * Contract for a behavior that creates a record and reports success.
 */
namespace SAR.MANAGER.Core.SarReportStt.Create
{
    interface ISarReportSttCreate
    {
        bool Run();
    }
}
