/*
 * Contract for a behavior that returns a list of SAR_REPORT_CALENDAR rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportCalendar.Get.ListEv
{
    interface ISarReportCalendarGetListEv
    {
        List<SAR_REPORT_CALENDAR> Run();
    }
}
