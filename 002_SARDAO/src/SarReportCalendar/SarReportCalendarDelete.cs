/*
 * Removes report-calendar rows by ID through a shared BridgeDAO. The single delete checks the
 * entity and its ID before the bridge call. The list form first reloads every target row in its
 * own AppContext. It hands those loaded rows to the bridge only when each input has a positive ID
 * and the reload finds exactly as many rows as were given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using Inventec.Common.Logging;

namespace SAR.DAO.SarReportCalendar
{
    /// <summary>
    /// Deletes report-calendar rows by ID. DeleteList logs its failures and reports them as false;
    /// Delete leaves a database failure to its caller.
    /// </summary>
    class SarReportCalendarDelete : EntityBase
    {
        private BridgeDAO<SAR_REPORT_CALENDAR> bridgeDAO;

        public SarReportCalendarDelete()
		{
            bridgeDAO = new BridgeDAO<SAR_REPORT_CALENDAR>();
		}

		public bool Delete(SAR_REPORT_CALENDAR data)
		{
			// && short-circuits, so the bridge call runs only after both checks pass.
			return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Delete(data.ID);
		}

		public bool DeleteList(List<SAR_REPORT_CALENDAR> listData)
		{
		    bool result = false;
		    try
		    {
		        bool valid = true;
		        valid = valid && IsNotNullOrEmpty(listData);
		        if (valid)
		        {
		            List<SAR_REPORT_CALENDAR> listIdNotFound = new List<SAR_REPORT_CALENDAR>();
		            List<long> listId = new List<long>();
		            foreach (var item in listData)
		            {
		                // Items with ID 0 or below are collected rather than skipped, so one bad
		                // item blocks the whole batch below.
		                if (item.ID > 0)
		                {
		                    listId.Add(item.ID);
		                }
		                else
		                {
		                    listIdNotFound.Add(item);
		                }
		            }

		            if (listIdNotFound.Count > 0)
		            {
        Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
		            }
		            else
		            {
	                using (var dbContext = new AppContext())
	                {
	                    // The bridge is given these freshly loaded entities rather than the
	                    // caller's objects.
	                    var listRaw = dbContext.SAR_REPORT_CALENDAR.Where(o => listId.Contains(o.ID)).ToList();
		                // The count comparison catches missing rows and duplicates alike: inputs
		                // with IDs 5, 5 and 7 give listId [5,5,7], but the query returns two rows,
		                // so 2 ≠ 3 and nothing is deleted.
		                if (listRaw != null && listRaw.Count == listData.Count)
		                {
		                    result = bridgeDAO.DeleteListRaw(listRaw);
		                }
		                else
		                {
        Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)."
                        + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData)
                        + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
		                }
	                }
		            }
		        }
		    }
		    catch (System.Data.Entity.Validation.DbEntityValidationException ex)
		    {
        // Validation failures also have their entity-level detail logged; both catches leave the
        // result false.
        Logging(Inventec.Common.Logging.LogUtil.TraceDbException(ex), LogType.Error);
        Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
		        LogSystem.Error(ex);
		        result = false;
		    }
		    catch (Exception ex)
		    {
        Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
		        LogSystem.Error(ex);
		        result = false;
		    }
		    return result;
		}
    }
}
