/*
 * Holds filters for SAR_FORM_FIELD queries. The constructor always seeds the list with a filter
 * that keeps rows whose IS_DELETE is null or differs from IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarFormFieldSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_FORM_FIELD, bool>>> listSarFormFieldExpression;

        public SarFormFieldSO()
        {
            listSarFormFieldExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_FORM_FIELD, bool>>>();
            this.listSarFormFieldExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
