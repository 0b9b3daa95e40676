/*
 * Reports whether a live SAR_REPORT_TEMPLATE row already uses a code, leaving out the row with the
 * given ID and rows whose IS_DELETE is 1. Errors are logged with the inputs and rethrown.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using System;
using System.Linq;

namespace SAR.DAO.SarReportTemplate
{
    class SarReportTemplateCheck : EntityBase
    {
        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                code = code ?? "";
                // A null id becomes -1, so the ID filter then skips only a row whose ID is -1.
                id = id ?? -1;
                long count = 0;
                using (var dbContext = new AppContext())
                {
                    // A row counts as live when IS_DELETE is null or any value other than 1.
                    count = dbContext.SAR_REPORT_TEMPLATE.Where(p => p.REPORT_TEMPLATE_CODE.Equals(code) && p.ID != id && (!p.IS_DELETE.HasValue || p.IS_DELETE.Value != 1)).Count();
                }
                result = count > 0;
            }
            catch (Exception)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }
            return result;
        }
    }
}
