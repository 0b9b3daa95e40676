/*
 * Holds separate filter lists for SAR_USER_REPORT_TYPE and its V_SAR_USER_REPORT_TYPE view. The
 * constructor gives each list the rule that keeps rows whose IS_DELETE is null or differs from
 * IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarUserReportTypeSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_USER_REPORT_TYPE, bool>>> listSarUserReportTypeExpression;
        public List<Expression<Func<EFMODEL.DataModels.V_SAR_USER_REPORT_TYPE, bool>>> listVSarUserReportTypeExpression ;

        public SarUserReportTypeSO()
        {
            listSarUserReportTypeExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_USER_REPORT_TYPE, bool>>>();
            listVSarUserReportTypeExpression = new List<Expression<Func<EFMODEL.DataModels.V_SAR_USER_REPORT_TYPE, bool>>>();
            // The rule is added to each list separately because each list holds expressions over a
            // different entity type, and a filter added later to one list does not affect the
            // other.
            this.listSarUserReportTypeExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
            this.listVSarUserReportTypeExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
