/*
 * Contract for a behavior that deletes a record and reports success.
 */
namespace SAR.MANAGER.Core.SarReportStt.Delete
{
    interface ISarReportSttDelete
    {
        bool Run();
    }
}
