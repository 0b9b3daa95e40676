/*
 * Holds filters for SAR_REPORT_TYPE queries. The constructor seeds the list with a filter that
 * keeps only rows whose IS_DELETE is null or differs from IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarReportTypeSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_TYPE, bool>>> listSarReportTypeExpression;

        public SarReportTypeSO()
        {
            listSarReportTypeExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_TYPE, bool>>>();
            this.listSarReportTypeExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
