/*
 * Contract for a behavior that returns a list of SAR_REPORT_TYPE_GROUP records.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportTypeGroup.Get.ListEv
{
    interface ISarReportTypeGroupGetListEv
    {
        List<SAR_REPORT_TYPE_GROUP> Run();
    }
}
