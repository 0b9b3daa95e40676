/*
 * Loads one SAR_PRINT_LOG row by ID, narrowed by any extra filter expressions in the search
 * object. It returns null when the id fails IsGreaterThanZero, when nothing matches, or on any
 * error, which is logged with the id and search values.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Linq;

namespace SAR.DAO.SarPrintLog
{
    class SarPrintLogGet : EntityBase
    {
        public SAR_PRINT_LOG GetById(long id, SarPrintLogSO search)
        {
            SAR_PRINT_LOG result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_PRINT_LOG.Where(p => p.ID == id);
                        AppFilterQuery<SAR_PRINT_LOG>.SetFilterQuery(ref query, search.listSarPrintLogExpression);
                        // SingleOrDefault throws if more than one row matches, so that case ends
                        // in the catch and yields null.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
