/*
 * Contract for a behavior that returns a list of SAR_REPORT_TYPE records.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportType.Get.ListEv
{
    interface ISarReportTypeGetListEv
    {
        List<SAR_REPORT_TYPE> Run();
    }
}
