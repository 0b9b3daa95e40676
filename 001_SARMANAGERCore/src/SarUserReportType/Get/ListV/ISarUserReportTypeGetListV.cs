/*
 * Contract for reading a list of V_SAR_USER_REPORT_TYPE rows; Run returns it.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarUserReportType.Get.ListV
{
    interface ISarUserReportTypeGetListV
    {
        List<V_SAR_USER_REPORT_TYPE> Run();
    }
}
