/*
 * Holds filters for SAR_PRINT queries. The constructor seeds the list with one filter that keeps
 * only rows whose IS_DELETE is null or differs from IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public  class SarPrintSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_PRINT, bool>>> listSarPrintExpression;
        public SarPrintSO()
        {
            listSarPrintExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_PRINT, bool>>>();
            this.listSarPrintExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
