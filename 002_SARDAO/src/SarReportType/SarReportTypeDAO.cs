/*
 * Public entry point for report-type reads, forwarding each call to a SarReportTypeGet worker
 * obtained from Worker.Get. The worker already logs and absorbs its own query errors, so these
 * catches handle failures around the call, such as getting or casting the worker.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarReportType
{
    public class SarReportTypeDAO : EntityBase
    {
        private SarReportTypeGet GetWorker { get { return (SarReportTypeGet)Worker.Get<SarReportTypeGet>(); } }

        public List<SAR_REPORT_TYPE> Get(SarReportTypeSO search, CommonParam param)
        {
            List<SAR_REPORT_TYPE> result = new List<SAR_REPORT_TYPE>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Flags the failure on param so a caller can tell an error apart from an empty
                // result.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT_TYPE GetById(long id, SarReportTypeSO search)
        {
            SAR_REPORT_TYPE result = null;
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
    }
}
