/*
 * Contract for a behavior that creates a record and reports success.
 */
namespace SAR.MANAGER.Core.SarReportTemplate.Create
{
    interface ISarReportTemplateCreate
    {
        bool Run();
    }
}
