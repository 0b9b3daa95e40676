/*
 * Public entry point for SAR_FORM and V_SAR_FORM data: each method takes a worker (SarFormCreate,
 * SarFormUpdate, SarFormTruncate or SarFormGet) from Worker.Get, forwards the call, and turns any
 * exception into a logged failure value. Writes report false on error and lookups by id report
 * null. List queries return an empty list and also set param.HasException, so the caller can tell
 * an error from an empty match.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarForm
{
    public class SarFormDAO : EntityBase
    {
        /// <summary>
        /// Each worker property calls Worker.Get again on every access and casts what it returns to
        /// the worker type.
        /// </summary>
        private SarFormCreate CreateWorker { get { return (SarFormCreate)Worker.Get<SarFormCreate>(); } }
        private SarFormUpdate UpdateWorker { get { return (SarFormUpdate)Worker.Get<SarFormUpdate>(); } }
        private SarFormTruncate TruncateWorker { get { return (SarFormTruncate)Worker.Get<SarFormTruncate>(); } }
        private SarFormGet GetWorker { get { return (SarFormGet)Worker.Get<SarFormGet>(); } }

        public bool Create(SAR_FORM data)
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

        public bool Update(SAR_FORM data)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// SarFormTruncate passes only data.ID on to its bridge, so the caller needs just the ID
        /// set on the object.
        /// </summary>
        public bool Truncate(SAR_FORM data)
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

        public List<SAR_FORM> Get(SarFormSO search, CommonParam param)
        {
            List<SAR_FORM> result = new List<SAR_FORM>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Set before logging so the caller can tell a failed query from one that matched
                // nothing, since both hand back an empty list.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Unlike Get, an error here sets no flag: the caller gets null both when no row matches
        /// and when the lookup throws.
        /// </summary>
        public SAR_FORM GetById(long id, SarFormSO search)
        {
            SAR_FORM result = null;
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

        public List<V_SAR_FORM> GetView(SarFormSO search, CommonParam param)
        {
            List<V_SAR_FORM> result = new List<V_SAR_FORM>();
            try
            {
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

        /// <summary>
        /// Same contract as GetById, but against the V_SAR_FORM view through GetWorker.GetViewById.
        /// </summary>
        public V_SAR_FORM GetViewById(long id, SarFormSO search)
        {
            V_SAR_FORM result = null;
            try
            {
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
