/*
 * Contract for a behavior that returns a list of SAR_REPORT rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReport.Get.ListEv
{
    interface ISarReportGetListEv
    {
        List<SAR_REPORT> Run();
    }
}
