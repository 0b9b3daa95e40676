/*
 * Holds a filter list for SAR_PRINT_LOG queries. It starts empty, and no IS_DELETE filter is added
 * by default.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarPrintLogSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_PRINT_LOG, bool>>> listSarPrintLogExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_PRINT_LOG, bool>>>();
    }
}
