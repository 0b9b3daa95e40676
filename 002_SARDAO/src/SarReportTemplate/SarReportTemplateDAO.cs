/*
 * Public entry point for SAR_REPORT_TEMPLATE rows and their V_SAR_REPORT_TEMPLATE view, where
 * create, truncate, read and code-check calls each go to a worker fetched through Worker.Get.
 * Writes and reads catch and log any exception and return false, null or an empty list, and the
 * list queries also set param.HasException. ExistsCode instead logs and rethrows, so a failed
 * duplicate check reaches the caller as an exception.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarReportTemplate
{
    public class SarReportTemplateDAO : EntityBase
    {
        /// <summary>
        /// Each property resolves its worker through Worker.Get on every access.
        /// </summary>
        private SarReportTemplateCreate CreateWorker { get { return (SarReportTemplateCreate)Worker.Get<SarReportTemplateCreate>(); } }
        private SarReportTemplateTruncate TruncateWorker { get { return (SarReportTemplateTruncate)Worker.Get<SarReportTemplateTruncate>(); } }
        private SarReportTemplateGet GetWorker { get { return (SarReportTemplateGet)Worker.Get<SarReportTemplateGet>(); } }
        private SarReportTemplateCheck CheckWorker { get { return (SarReportTemplateCheck)Worker.Get<SarReportTemplateCheck>(); } }

        public bool Create(SAR_REPORT_TEMPLATE data)
        {
            bool result = false;
            try
            {
                // false covers both null data refused by the worker and a logged exception.
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool CreateList(List<SAR_REPORT_TEMPLATE> listData)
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

        public bool Truncate(SAR_REPORT_TEMPLATE data)
        {
            bool result = false;
            try
            {
                // Only a single-row Truncate is exposed here.
                result = TruncateWorker.Truncate(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public List<SAR_REPORT_TEMPLATE> Get(SarReportTemplateSO search, CommonParam param)
        {
            List<SAR_REPORT_TEMPLATE> result = new List<SAR_REPORT_TEMPLATE>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Set so the caller can tell a failed query from an empty one, since the list is
                // empty in both cases.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT_TEMPLATE GetById(long id, SarReportTemplateSO search)
        {
            SAR_REPORT_TEMPLATE result = null;
            try
            {
                // null stands for both no matching row and a logged exception.
                result = GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public List<V_SAR_REPORT_TEMPLATE> GetView(SarReportTemplateSO search, CommonParam param)
        {
            List<V_SAR_REPORT_TEMPLATE> result = new List<V_SAR_REPORT_TEMPLATE>();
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

        public bool ExistsCode(string code, long? id)
        {
            try
            {
                // The check worker logs the code and id before rethrowing, and this layer logs the
                // exception again before passing it on.
                return CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }
    }
}
