/*
 * Contract for a behavior that returns a report template file as a MemoryStream.
 */
using System.IO;

namespace SAR.MANAGER.Core.SarReportTemplate.Download
{
    interface ISarReportTemplateDownload
    {
        MemoryStream Run();
    }
}
