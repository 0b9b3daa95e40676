/*
 * Contract for a behavior that reads one SAR_REPORT_TYPE record.
 */
using SAR.EFMODEL.DataModels;

namespace SAR.MANAGER.Core.SarReportType.Get.Ev
{
    interface ISarReportTypeGetEv
    {
        SAR_REPORT_TYPE Run();
    }
}
