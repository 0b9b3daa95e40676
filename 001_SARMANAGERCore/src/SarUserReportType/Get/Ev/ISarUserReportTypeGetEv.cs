/*
 * Contract for reading one SAR_USER_REPORT_TYPE row; Run returns it.
 */
using SAR.EFMODEL.DataModels;

namespace SAR.MANAGER.Core.SarUserReportType.Get.Ev
{
    interface ISarUserReportTypeGetEv
    {
        SAR_USER_REPORT_TYPE Run();
    }
}
