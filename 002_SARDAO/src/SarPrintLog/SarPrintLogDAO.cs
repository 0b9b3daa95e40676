/*
 * Public entry point for SAR_PRINT_LOG: inserts go to SarPrintLogCreate, truncates to
 * SarPrintLogTruncate and lookups by ID to SarPrintLogGet, each taken from Worker.Get. Any
 * exception is logged and turned into false or null, so callers see only the outcome, never the
 * error itself.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarPrintLog
{
    public class SarPrintLogDAO : EntityBase
    {
        private SarPrintLogCreate CreateWorker { get { return (SarPrintLogCreate)Worker.Get<SarPrintLogCreate>(); } }
        private SarPrintLogTruncate TruncateWorker { get { return (SarPrintLogTruncate)Worker.Get<SarPrintLogTruncate>(); } }
        private SarPrintLogGet GetWorker { get { return (SarPrintLogGet)Worker.Get<SarPrintLogGet>(); } }

        public bool Create(SAR_PRINT_LOG data)
        {
            bool result = false;
            try
            {
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// All checks on data happen in SarPrintLogTruncate; this method only maps a thrown
        /// exception to false.
        /// </summary>
        public bool Truncate(SAR_PRINT_LOG data)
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

        /// <summary>
        /// Null means either that no row matched or that the lookup failed; search is passed
        /// through unchanged to the worker.
        /// </summary>
        public SAR_PRINT_LOG GetById(long id, SarPrintLogSO search)
        {
            SAR_PRINT_LOG result = null;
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
