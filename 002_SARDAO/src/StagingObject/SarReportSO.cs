/*
 * Holds separate filter lists for the SAR_REPORT table and its V_SAR_REPORT view. The constructor
 * seeds each list with the same IS_DELETE rule, keeping rows where IS_DELETE is null or differs
 * from IS_TRUE. Both queries therefore exclude rows flagged IS_TRUE unless the lists are changed.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarReportSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_REPORT, bool>>> listSarReportExpression ;
        public List<Expression<Func<EFMODEL.DataModels.V_SAR_REPORT, bool>>> listVSarReportExpression ;

        public SarReportSO()
        {
            listSarReportExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_REPORT, bool>>>();
            listVSarReportExpression = new List<Expression<Func<EFMODEL.DataModels.V_SAR_REPORT, bool>>>();
            this.listSarReportExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
            this.listVSarReportExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
