/*
 * Public entry point for SAR_FORM_TYPE: inserts go to SarFormTypeCreate, paged queries to
 * SarFormTypeGet, and the lock and code checks to SarFormTypeCheck, each taken from Worker.Get.
 * Inserts and queries turn exceptions into false or an empty list, while the two checks log and
 * then rethrow.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarFormType
{
    public class SarFormTypeDAO : EntityBase
    {
        private SarFormTypeCreate CreateWorker { get { return (SarFormTypeCreate)Worker.Get<SarFormTypeCreate>(); } }
        private SarFormTypeCheck CheckWorker { get { return (SarFormTypeCheck)Worker.Get<SarFormTypeCheck>(); } }
        private SarFormTypeGet GetWorker { get { return (SarFormTypeGet)Worker.Get<SarFormTypeGet>(); } }

        public bool Create(SAR_FORM_TYPE data)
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

        public bool CreateList(List<SAR_FORM_TYPE> listData)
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

        /// <summary>
        /// Rethrows after logging, so an error never comes back as a bool a caller would read as a
        /// real answer; the bare throw keeps the original stack trace.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                return CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Like IsUnLock, any exception reaches the caller after logging, so callers need their own
        /// error handling around it.
        /// </summary>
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

        /// <summary>
        /// Unlike the checks above, a failure here is swallowed: the caller gets an empty list and
        /// param.HasException set to true.
        /// </summary>
        public List<SAR_FORM_TYPE> Get(SarFormTypeSO search, CommonParam param)
        {
            List<SAR_FORM_TYPE> result = new List<SAR_FORM_TYPE>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
