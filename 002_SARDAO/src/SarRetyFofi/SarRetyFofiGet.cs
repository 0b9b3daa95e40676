/*
 * Reads SAR_RETY_FOFI rows from AppContext, either as an ordered, paged list with a total count or
 * as one row by id. The search object's expression list narrows both queries. Errors are logged
 * with the inputs and produce an empty list or null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarRetyFofi
{
    class SarRetyFofiGet : EntityBase
    {
        public List<SAR_RETY_FOFI> Get(SarRetyFofiSO search, CommonParam param)
        {
            List<SAR_RETY_FOFI> result = new List<SAR_RETY_FOFI>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_RETY_FOFI.AsQueryable();
                        AppFilterQuery<SAR_RETY_FOFI>.SetFilterQuery(ref query, search.listSarRetyFofiExpression);
                        int start = param.Start ?? 0;
                        // A missing Limit becomes int.MaxValue, so Take keeps every row after
                        // Start.
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // The count covers every filtered row, so with 3 pages of 20 and 47
                        // matches it is 47.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Discards a page loaded before a failing count so no partial result escapes.
                result.Clear();
            }
            return result;
        }

        public SAR_RETY_FOFI GetById(long id, SarRetyFofiSO search)
        {
            SAR_RETY_FOFI result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_RETY_FOFI.Where(p => p.ID == id);
                        AppFilterQuery<SAR_RETY_FOFI>.SetFilterQuery(ref query, search.listSarRetyFofiExpression);
                        // The filters can hide an existing id, in which case the result is null.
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
