/*
 * Reads report-type rows from AppContext, either as a filtered, ordered page or as one row by id.
 * Each call uses its own context and applies the search object's expression list. Failures are
 * logged with their inputs and reported as an empty list or null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarReportType
{
    class SarReportTypeGet : EntityBase
    {
        public List<SAR_REPORT_TYPE> Get(SarReportTypeSO search, CommonParam param)
        {
            List<SAR_REPORT_TYPE> result = new List<SAR_REPORT_TYPE>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_TYPE.AsQueryable();
                        AppFilterQuery<SAR_REPORT_TYPE>.SetFilterQuery(ref query, search.listSarReportTypeExpression);
                        // With no Start or Limit, the whole filtered set is returned. For Start 0
                        // and Limit 50, at most the first 50 ordered rows come back.
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Holds the total number of filtered rows, regardless of Skip and Take,
                        // for the caller's paging.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Empties a page that may already have been loaded when the count query failed.
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT_TYPE GetById(long id, SarReportTypeSO search)
        {
            SAR_REPORT_TYPE result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_TYPE.Where(p => p.ID == id);
                        AppFilterQuery<SAR_REPORT_TYPE>.SetFilterQuery(ref query, search.listSarReportTypeExpression);
                        // A row excluded by the search filters gives null, as does more than one
                        // match, through the catch.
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
