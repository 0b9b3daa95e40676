/*
 * Holds two separate filter lists, one for the SAR_FORM table and one for the V_SAR_FORM view.
 * Both start empty, because no IS_DELETE filter is added.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarFormSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_FORM, bool>>> listSarFormExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_FORM, bool>>>();
        public List<Expression<Func<EFMODEL.DataModels.V_SAR_FORM, bool>>> listVSarFormExpression = new List<Expression<Func<EFMODEL.DataModels.V_SAR_FORM, bool>>>();
    }
}
