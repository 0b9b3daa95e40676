/*
 * Holds filters for SAR_REPORT_CALENDAR queries. The constructor seeds the list with a filter that
 * keeps only rows whose IS_DELETE is null or differs from IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarReportCalendarSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_CALENDAR, bool>>> listSarReportCalendarExpression;

        public SarReportCalendarSO()
        {
            listSarReportCalendarExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_CALENDAR, bool>>>();
            this.listSarReportCalendarExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
