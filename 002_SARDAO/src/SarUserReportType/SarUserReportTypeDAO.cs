/*
 * Public entry point for SAR_USER_REPORT_TYPE records. It forwards updates, deletes and reads to
 * workers obtained from Worker.Get. Each method turns an exception into a logged failure: false
 * for writes, an empty list or null for reads. The list reads also set param.HasException.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarUserReportType
{
    public class SarUserReportTypeDAO : EntityBase
    {
        private SarUserReportTypeUpdate UpdateWorker { get { return (SarUserReportTypeUpdate)Worker.Get<SarUserReportTypeUpdate>(); } }
        private SarUserReportTypeTruncate TruncateWorker { get { return (SarUserReportTypeTruncate)Worker.Get<SarUserReportTypeTruncate>(); } }
        private SarUserReportTypeGet GetWorker { get { return (SarUserReportTypeGet)Worker.Get<SarUserReportTypeGet>(); } }

        public bool Update(SAR_USER_REPORT_TYPE data)
        {
            bool result = false;
            try
            {
                // An exception from the update worker is logged and reported as false, the same
                // result as a rejected record.
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool UpdateList(List<SAR_USER_REPORT_TYPE> listData)
        {
            bool result = false;
            try
            {
                // The list is passed as is, and the worker decides what to do with null or empty
                // input.
                result = UpdateWorker.UpdateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Truncate(SAR_USER_REPORT_TYPE data)
        {
            bool result = false;
            try
            {
                // Delete failures are reported only as false, so callers cannot tell a rejected
                // record from a thrown error.
                result = TruncateWorker.Truncate(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool TruncateList(List<SAR_USER_REPORT_TYPE> listData)
        {
            bool result = false;
            try
            {
                result = TruncateWorker.TruncateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public List<SAR_USER_REPORT_TYPE> Get(SarUserReportTypeSO search, CommonParam param)
        {
            List<SAR_USER_REPORT_TYPE> result = new List<SAR_USER_REPORT_TYPE>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Sets HasException so callers can separate an error from a search with no
                // matches.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_USER_REPORT_TYPE GetById(long id, SarUserReportTypeSO search)
        {
            SAR_USER_REPORT_TYPE result = null;
            try
            {
                // A thrown error and a missing row both come back as null.
                result = GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public List<V_SAR_USER_REPORT_TYPE> GetView(SarUserReportTypeSO search, CommonParam param)
        {
            List<V_SAR_USER_REPORT_TYPE> result = new List<V_SAR_USER_REPORT_TYPE>();
            try
            {
                result = GetWorker.GetView(search, param);
            }
            catch (Exception ex)
            {
                // The view read is flagged in the same way as Get, through param.HasException.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
