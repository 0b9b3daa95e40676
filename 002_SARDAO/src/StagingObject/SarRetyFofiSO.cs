/*
 * Holds separate filter lists for SAR_RETY_FOFI and its V_SAR_RETY_FOFI view. The constructor
 * seeds each list with the rule that keeps rows whose IS_DELETE is null or not IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarRetyFofiSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_RETY_FOFI, bool>>> listSarRetyFofiExpression ;
        public List<Expression<Func<EFMODEL.DataModels.V_SAR_RETY_FOFI, bool>>> listVSarRetyFofiExpression ;

        public SarRetyFofiSO()
        {
            listSarRetyFofiExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_RETY_FOFI, bool>>>();
            listVSarRetyFofiExpression = new List<Expression<Func<EFMODEL.DataModels.V_SAR_RETY_FOFI, bool>>>();
            // Both lists get the rule, so queries against either the table or the view skip rows
            // flagged IS_TRUE unless the filter is removed.
            this.listSarRetyFofiExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
            this.listVSarRetyFofiExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
