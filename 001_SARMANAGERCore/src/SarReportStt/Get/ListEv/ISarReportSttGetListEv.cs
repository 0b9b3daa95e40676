/*
 * Contract for a behavior that returns a list of SAR_REPORT_STT rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportStt.Get.ListEv
{
    interface ISarReportSttGetListEv
    {
        List<SAR_REPORT_STT> Run();
    }
}
