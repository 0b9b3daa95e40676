/*
 * Public entry point for SAR_REPORT rows and the V_SAR_REPORT view. Updates, truncates and reads
 * go to workers fetched through Worker.Get, with lookups by ID, by code, as paged lists and as a
 * code-keyed dictionary. Each method logs any exception from its worker and returns false, null,
 * an empty list or an empty dictionary in its place. List queries mark param.HasException on
 * failure, but GetDicByCode does not, so an empty dictionary from it can mean either no rows or an
 * error.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarReport
{
    public class SarReportDAO : EntityBase
    {
        private SarReportUpdate UpdateWorker { get { return (SarReportUpdate)Worker.Get<SarReportUpdate>(); } }
        private SarReportTruncate TruncateWorker { get { return (SarReportTruncate)Worker.Get<SarReportTruncate>(); } }
        private SarReportGet GetWorker { get { return (SarReportGet)Worker.Get<SarReportGet>(); } }

        public bool Update(SAR_REPORT data)
        {
            bool result = false;
            try
            {
                // false covers both a rejected update and a logged exception.
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool UpdateList(List<SAR_REPORT> listData)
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

        public bool Truncate(SAR_REPORT data)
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

        public bool TruncateList(List<SAR_REPORT> listData)
        {
            bool result = false;
            try
            {
                // The whole list goes to the worker in one call and yields a single bool for all
                // of it.
                result = TruncateWorker.TruncateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public List<SAR_REPORT> Get(SarReportSO search, CommonParam param)
        {
            List<SAR_REPORT> result = new List<SAR_REPORT>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Flagged so callers can tell a failed query from one with no matches, since both
                // return an empty list.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT GetById(long id, SarReportSO search)
        {
            SAR_REPORT result = null;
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

        public SAR_REPORT GetByCode(string code, SarReportSO search)
        {
            SAR_REPORT result = null;
            try
            {
                // Looks up by code instead of ID, and null means either no match or a logged
                // exception.
                result = GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, SAR_REPORT> GetDicByCode(SarReportSO search, CommonParam param)
        {
            // Starts empty, so a failure still returns a non-null dictionary.
            Dictionary<string, SAR_REPORT> result = new Dictionary<string, SAR_REPORT>();
            try
            {
                result = GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                // Unlike Get and GetView, this catch leaves param untouched, so only the log
                // records the failure.
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public List<V_SAR_REPORT> GetView(SarReportSO search, CommonParam param)
        {
            List<V_SAR_REPORT> result = new List<V_SAR_REPORT>();
            try
            {
                // View rows come back paged through param, as in Get.
                result = GetWorker.GetView(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public V_SAR_REPORT GetViewByCode(string code, SarReportSO search)
        {
            V_SAR_REPORT result = null;
            try
            {
                // Code lookup against the view, which returns null on no match or on a logged
                // exception.
                result = GetWorker.GetViewByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public V_SAR_REPORT GetViewById(long id, SarReportSO search)
        {
            V_SAR_REPORT result = null;
            try
            {
                // Same null fallback as the other single-row lookups.
                result = GetWorker.GetViewById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
