/*
 * Holds two filter lists that both start empty, one for SAR_PRINT_TYPE_CFG and one for its
 * V_SAR_PRINT_TYPE_CFG view. The lists are separate, so a filter added to one does not apply to
 * the other.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public class SarPrintTypeCfgSO : StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_PRINT_TYPE_CFG, bool>>> listSarPrintTypeCfgExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_PRINT_TYPE_CFG, bool>>>();
        public List<Expression<Func<EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG, bool>>> listVSarPrintTypeCfgExpression = new List<Expression<Func<EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG, bool>>>();
    }
}
