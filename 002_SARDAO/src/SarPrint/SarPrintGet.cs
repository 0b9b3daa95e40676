/*
 * Runs paged SAR_PRINT queries in a fresh AppContext, filtered by search.listSarPrintExpression
 * and sorted by the field and direction in search, then paged by param.Start and param.Limit.
 * Errors are logged with the inputs and give an empty list.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarPrint
{
    class SarPrintGet : EntityBase
    {
        public List<SAR_PRINT> Get(SarPrintSO search, CommonParam param)
        {
            List<SAR_PRINT> result = new List<SAR_PRINT>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_PRINT.AsQueryable();
                        AppFilterQuery<SAR_PRINT>.SetFilterQuery(ref query, search.listSarPrintExpression);
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Counts all filtered rows, not just the page. For example, 120 matches
                        // with Limit 25 return 25 rows but set Count to 120, which lets a caller
                        // work out the number of pages.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
