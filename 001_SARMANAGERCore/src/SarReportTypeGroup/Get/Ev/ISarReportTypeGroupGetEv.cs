/*
 * Contract for a behavior that reads one SAR_REPORT_TYPE_GROUP record.
 */
using SAR.EFMODEL.DataModels;

namespace SAR.MANAGER.Core.SarReportTypeGroup.Get.Ev
{
    interface ISarReportTypeGroupGetEv
    {
        SAR_REPORT_TYPE_GROUP Run();
    }
}
