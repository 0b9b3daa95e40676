/*
 * Contract for a behavior that deletes a record and reports success.
 */
namespace SAR.MANAGER.Core.SarReportTemplate.Delete
{
    interface ISarReportTemplateDelete
    {
        bool Run();
    }
}
