/*
 * Contract for reading a list of SAR_USER_REPORT_TYPE rows; Run returns it.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarUserReportType.Get.ListEv
{
    interface ISarUserReportTypeGetListEv
    {
        List<SAR_USER_REPORT_TYPE> Run();
    }
}
