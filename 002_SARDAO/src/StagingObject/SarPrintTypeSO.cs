/*
 * Holds filters for SAR_PRINT_TYPE queries. The constructor seeds the list with one filter that
 * keeps rows whose IS_DELETE is null or is not IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarPrintTypeSO : StagingObjectBase
    {
        public List<Expression<Func<SAR.EFMODEL.DataModels.SAR_PRINT_TYPE, bool>>> listSarPrintTypeExpression;

        public SarPrintTypeSO()
        {
            listSarPrintTypeExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_PRINT_TYPE, bool>>>();
            this.listSarPrintTypeExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
        }
    }
}
