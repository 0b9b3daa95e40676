/*
 * Holds separate filter lists for the SAR_REPORT_TEMPLATE table and its V_SAR_REPORT_TEMPLATE
 * view. The constructor gives both lists the rule that keeps rows whose IS_DELETE is null or
 * differs from IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarReportTemplateSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_TEMPLATE, bool>>> listSarReportTemplateExpression;
        public List<Expression<Func<EFMODEL.DataModels.V_SAR_REPORT_TEMPLATE, bool>>> listVSarReportTemplateExpression ;

        public SarReportTemplateSO()
        {
            listSarReportTemplateExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_REPORT_TEMPLATE, bool>>>();
            listVSarReportTemplateExpression = new List<Expression<Func<EFMODEL.DataModels.V_SAR_REPORT_TEMPLATE, bool>>>();
            // The rule is written once per list because each list takes expressions over its own
            // entity type, so one expression cannot be shared between them.
            this.listSarReportTemplateExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
            this.listVSarReportTemplateExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
