/*
 * Hard-removes report-calendar rows through a shared BridgeDAO, either by checked ID for one row
 * or as a whole list.
 */
using System.Collections.Generic;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.DAO.Base;
using System.Linq.Expressions;
using SAR.DAO.StagingObject;
using Inventec.Common.Logging;

namespace SAR.DAO.SarReportCalendar
{
    class SarReportCalendarTruncate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_CALENDAR> bridgeDAO;
        public SarReportCalendarTruncate()
		{
            bridgeDAO = new BridgeDAO<SAR_REPORT_CALENDAR>();
		}

		public bool Truncate(SAR_REPORT_CALENDAR data)
		{
			return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);
		}

		public bool TruncateList(List<SAR_REPORT_CALENDAR> listData)
		{
			// Unlike DeleteList, items go to the bridge with no per-item ID check or reload.
			return IsNotNullOrEmpty(listData) && bridgeDAO.TruncateListRaw(listData);
		}
    }
}
