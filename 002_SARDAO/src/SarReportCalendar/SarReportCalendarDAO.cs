/*
 * Public entry point for SAR_REPORT_CALENDAR rows. Update, delete and truncate calls and lookups
 * by ID, by code, as a paged list or as a code-keyed dictionary each go to a worker fetched
 * through Worker.Get. Any exception from a worker is logged and replaced by false, null, an empty
 * list or an empty dictionary, so callers get a value instead of the exception. Only Get marks
 * param.HasException, which is the one signal that separates a failed query from an empty one.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarReportCalendar
{
    public class SarReportCalendarDAO : EntityBase
    {
        /// <summary>
        /// Each property resolves its worker anew through Worker.Get on every access.
        /// </summary>
        private SarReportCalendarUpdate UpdateWorker { get { return (SarReportCalendarUpdate)Worker.Get<SarReportCalendarUpdate>(); } }
        private SarReportCalendarDelete DeleteWorker { get { return (SarReportCalendarDelete)Worker.Get<SarReportCalendarDelete>(); } }
        private SarReportCalendarTruncate TruncateWorker { get { return (SarReportCalendarTruncate)Worker.Get<SarReportCalendarTruncate>(); } }
        private SarReportCalendarGet GetWorker { get { return (SarReportCalendarGet)Worker.Get<SarReportCalendarGet>(); } }

        public bool Update(SAR_REPORT_CALENDAR data)
        {
            bool result = false;
            try
            {
                // false is returned both when the worker reports failure and when it throws.
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool UpdateList(List<SAR_REPORT_CALENDAR> listData)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.UpdateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Delete and Truncate use separate workers, and the effect of each on the row is decided
        /// there.
        /// </summary>
        public bool Delete(SAR_REPORT_CALENDAR data)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.Delete(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool DeleteList(List<SAR_REPORT_CALENDAR> listData)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.DeleteList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Truncate(SAR_REPORT_CALENDAR data)
        {
            bool result = false;
            try
            {
                result = TruncateWorker.Truncate(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool TruncateList(List<SAR_REPORT_CALENDAR> listData)
        {
            bool result = false;
            try
            {
                // The list is passed whole and answered with a single bool.
                result = TruncateWorker.TruncateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public List<SAR_REPORT_CALENDAR> Get(SarReportCalendarSO search, CommonParam param)
        {
            // Initialised empty, so a throwing worker still leaves the caller an empty, non-null
            // list.
            List<SAR_REPORT_CALENDAR> result = new List<SAR_REPORT_CALENDAR>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Set before logging, and since the returned list is empty either way, this flag
                // is how the caller learns of the error.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT_CALENDAR GetById(long id, SarReportCalendarSO search)
        {
            SAR_REPORT_CALENDAR result = null;
            try
            {
                result = GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public SAR_REPORT_CALENDAR GetByCode(string code, SarReportCalendarSO search)
        {
            SAR_REPORT_CALENDAR result = null;
            try
            {
                // Code lookup, where null stands for both no match and a logged exception.
                result = GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, SAR_REPORT_CALENDAR> GetDicByCode(SarReportCalendarSO search, CommonParam param)
        {
            Dictionary<string, SAR_REPORT_CALENDAR> result = new Dictionary<string, SAR_REPORT_CALENDAR>();
            try
            {
                result = GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                // param is not flagged here, so an empty dictionary alone cannot show whether the
                // query failed.
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
