/*
 * Contract for a behavior that returns a single SAR_REPORT_STT row.
 */
using SAR.EFMODEL.DataModels;

namespace SAR.MANAGER.Core.SarReportStt.Get.Ev
{
    interface ISarReportSttGetEv
    {
        SAR_REPORT_STT Run();
    }
}
