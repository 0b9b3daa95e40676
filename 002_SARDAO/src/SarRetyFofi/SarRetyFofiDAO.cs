/*
 * Public entry point for SAR_RETY_FOFI records. It forwards creates, lock checks and reads to
 * workers obtained from Worker.Get. Create and read failures are logged and reported as false, an
 * empty list or null. IsUnLock is the one method that lets its exception reach the caller.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarRetyFofi
{
    public class SarRetyFofiDAO : EntityBase
    {
        private SarRetyFofiCreate CreateWorker { get { return (SarRetyFofiCreate)Worker.Get<SarRetyFofiCreate>(); } }
        private SarRetyFofiCheck CheckWorker { get { return (SarRetyFofiCheck)Worker.Get<SarRetyFofiCheck>(); } }
        private SarRetyFofiGet GetWorker { get { return (SarRetyFofiGet)Worker.Get<SarRetyFofiGet>(); } }

        public bool Create(SAR_RETY_FOFI data)
        {
            bool result = false;
            try
            {
                // Any exception from the worker is logged and reported as false, so callers see a
                // failed create rather than an error.
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool CreateList(List<SAR_RETY_FOFI> listData)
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
                // Unlike the other methods, this rethrows after logging, because a bool result
                // could not tell a failed check apart from a locked record.
                return CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }

        public List<SAR_RETY_FOFI> Get(SarRetyFofiSO search, CommonParam param)
        {
            List<SAR_RETY_FOFI> result = new List<SAR_RETY_FOFI>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Marks param so the caller can tell that the empty list comes from an error.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_RETY_FOFI GetById(long id, SarRetyFofiSO search)
        {
            SAR_RETY_FOFI result = null;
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
