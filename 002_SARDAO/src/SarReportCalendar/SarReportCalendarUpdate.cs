/*
 * Saves changes to existing report-calendar rows through a shared BridgeDAO.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.DAO.Base;
using System.Collections.Generic;
using Inventec.Common.Logging;

namespace SAR.DAO.SarReportCalendar
{
    class SarReportCalendarUpdate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_CALENDAR> bridgeDAO;
        public SarReportCalendarUpdate()
		{
            bridgeDAO = new BridgeDAO<SAR_REPORT_CALENDAR>();
		}

		public bool Update(SAR_REPORT_CALENDAR data)
		{
			return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Update(data);
		}

        public bool UpdateList(List<SAR_REPORT_CALENDAR> listData)
        {
            // Only the list itself is checked; items get no positive-ID check, unlike in Update.
            return IsNotNull(listData) && bridgeDAO.UpdateList(listData);
        }
    }
}
