/*
 * Holds filters for SAR_REPORT_STT queries. The constructor seeds the list with a filter that
 * keeps rows whose IS_DELETE is null or is not IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarReportSttSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_STT, bool>>> listSarReportSttExpression;

        public SarReportSttSO()
        {
            listSarReportSttExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_STT, bool>>>();
            this.listSarReportSttExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
