/*
 * Holds a filter list for SAR_FORM_TYPE queries. It starts empty, and no IS_DELETE filter is added
 * by default.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarFormTypeSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_FORM_TYPE, bool>>> listSarFormTypeExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_FORM_TYPE, bool>>>();
    }
}
