/*
 * Public entry point for SAR_FORM_DATA: single and list inserts go to SarFormDataCreate and paged
 * queries go to SarFormDataGet, each taken from Worker.Get. Exceptions are logged and become false
 * for inserts, or an empty list plus param.HasException for queries.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarFormData
{
    public class SarFormDataDAO : EntityBase
    {
        private SarFormDataCreate CreateWorker { get { return (SarFormDataCreate)Worker.Get<SarFormDataCreate>(); } }
        private SarFormDataGet GetWorker { get { return (SarFormDataGet)Worker.Get<SarFormDataGet>(); } }

        public bool Create(SAR_FORM_DATA data)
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
        /// Returns one bool for the whole list, so false does not say which item failed.
        /// </summary>
        public bool CreateList(List<SAR_FORM_DATA> listData)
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

        public List<SAR_FORM_DATA> Get(SarFormDataSO search, CommonParam param)
        {
            List<SAR_FORM_DATA> result = new List<SAR_FORM_DATA>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Marks the failure on param so a caller can tell it apart from a query that
                // matched no rows.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
