/*
 * Public entry point for SAR_FORM_FIELD. Updates and truncates, single or in lists, go to
 * SarFormFieldUpdate and SarFormFieldTruncate. Lookups by query, ID, code or as a dictionary go to
 * SarFormFieldGet, and each worker comes from Worker.Get. Every method catches exceptions, logs
 * them and returns false, null or an empty collection rather than letting the error reach the
 * caller.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarFormField
{
    public class SarFormFieldDAO : EntityBase
    {
        /// <summary>
        /// Each property calls Worker.Get again on every access and casts the result to the worker
        /// type.
        /// </summary>
        private SarFormFieldUpdate UpdateWorker { get { return (SarFormFieldUpdate)Worker.Get<SarFormFieldUpdate>(); } }
        private SarFormFieldTruncate TruncateWorker { get { return (SarFormFieldTruncate)Worker.Get<SarFormFieldTruncate>(); } }
        private SarFormFieldGet GetWorker { get { return (SarFormFieldGet)Worker.Get<SarFormFieldGet>(); } }

        public bool Update(SAR_FORM_FIELD data)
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
        /// UpdateList returns one bool for the whole list, so false does not say which item failed.
        /// </summary>
        public bool UpdateList(List<SAR_FORM_FIELD> listData)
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

        public bool Truncate(SAR_FORM_FIELD data)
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
        /// Like UpdateList, one bool covers the whole list, and an exception is reported only as
        /// false.
        /// </summary>
        public bool TruncateList(List<SAR_FORM_FIELD> listData)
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

        /// <summary>
        /// Only Get marks param.HasException on error; GetDicByCode also takes a param but leaves
        /// it untouched when it fails.
        /// </summary>
        public List<SAR_FORM_FIELD> Get(SarFormFieldSO search, CommonParam param)
        {
            List<SAR_FORM_FIELD> result = new List<SAR_FORM_FIELD>();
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

        public SAR_FORM_FIELD GetById(long id, SarFormFieldSO search)
        {
            SAR_FORM_FIELD result = null;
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

        /// <summary>
        /// Returns null both when no field matches and when the lookup throws, so a caller cannot
        /// tell the two apart.
        /// </summary>
        public SAR_FORM_FIELD GetByCode(string code, SarFormFieldSO search)
        {
            SAR_FORM_FIELD result = null;
            try
            {
                result = GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns the string-keyed dictionary built by SarFormFieldGet.GetDicByCode. On any
        /// exception the caller gets the empty dictionary created here, because result was never
        /// reassigned.
        /// </summary>
        public Dictionary<string, SAR_FORM_FIELD> GetDicByCode(SarFormFieldSO search, CommonParam param)
        {
            Dictionary<string, SAR_FORM_FIELD> result = new Dictionary<string, SAR_FORM_FIELD>();
            try
            {
                result = GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
