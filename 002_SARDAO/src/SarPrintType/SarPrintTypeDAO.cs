/*
 * Public entry point for SAR_PRINT_TYPE rows, where each call is passed to a worker and any
 * exception from it is logged. Create calls and the paged query swallow failures and return false
 * or an empty list. The lock and code checks log and rethrow, so a failed check reaches the caller
 * as an exception instead of a bool. The paged query also sets param.HasException, so callers can
 * tell an error from an empty result.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarPrintType
{
    public class SarPrintTypeDAO : EntityBase
    {
        /// <summary>
        /// Each worker property asks Worker.Get for its instance on every access instead of holding
        /// a field.
        /// </summary>
        private SarPrintTypeCreate CreateWorker { get { return (SarPrintTypeCreate)Worker.Get<SarPrintTypeCreate>(); } }
        private SarPrintTypeCheck CheckWorker { get { return (SarPrintTypeCheck)Worker.Get<SarPrintTypeCheck>(); } }
        private SarPrintTypeGet GetWorker { get { return (SarPrintTypeGet)Worker.Get<SarPrintTypeGet>(); } }

        public bool Create(SAR_PRINT_TYPE data)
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

        public bool CreateList(List<SAR_PRINT_TYPE> listData)
        {
            bool result = false;
            try
            {
                result = CreateWorker.CreateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool IsUnLock(long id)
        {
            try
            {
                return CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Rethrown after logging, so a failed check reaches the caller as an exception
                // instead of a false result.
                throw;
            }
        }

        public bool ExistsCode(string code, long? id)
        {
            try
            {
                return CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }

        public List<SAR_PRINT_TYPE> Get(SarPrintTypeSO search, CommonParam param)
        {
            List<SAR_PRINT_TYPE> result = new List<SAR_PRINT_TYPE>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                // When the worker throws, result still holds its initial empty list, so the caller
                // receives an empty list.
                result.Clear();
            }
            return result;
        }
    }
}
