/*
 * Holds a filter list for SAR_REPORT_TYPE_GROUP queries. It starts empty, and no IS_DELETE filter
 * is added at construction.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarReportTypeGroupSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP, bool>>> listSarReportTypeGroupExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP, bool>>>();
    }
}
