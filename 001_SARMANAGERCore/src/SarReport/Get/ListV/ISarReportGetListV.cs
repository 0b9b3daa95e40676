/*
 * Contract for a behavior that returns a list of V_SAR_REPORT rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReport.Get.ListV
{
    interface ISarReportGetListV
    {
        List<V_SAR_REPORT> Run();
    }
}
