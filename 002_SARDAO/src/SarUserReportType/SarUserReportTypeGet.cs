/*
 * Reads SAR_USER_REPORT_TYPE data from AppContext. Get pages over the table, GetView pages over
 * the V_SAR_USER_REPORT_TYPE view, and GetById loads one row. Each method applies the search
 * object's matching expression list to a query in its own context. Failures are logged with the
 * inputs and returned as an empty list or null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarUserReportType
{
    class SarUserReportTypeGet : EntityBase
    {
        public List<SAR_USER_REPORT_TYPE> Get(SarUserReportTypeSO search, CommonParam param)
        {
            List<SAR_USER_REPORT_TYPE> result = new List<SAR_USER_REPORT_TYPE>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_USER_REPORT_TYPE.AsQueryable();
                        AppFilterQuery<SAR_USER_REPORT_TYPE>.SetFilterQuery(ref query, search.listSarUserReportTypeExpression);
                        int start = param.Start ?? 0;
                        // With no Start and no Limit, every filtered row is returned. Start 30
                        // with Limit 15 gives ordered rows 31 to 45.
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Stores the total number of filtered rows, independent of the page, for
                        // the caller's paging.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Clears rows loaded before a failing count so the caller sees an empty result.
                result.Clear();
            }
            return result;
        }

        public SAR_USER_REPORT_TYPE GetById(long id, SarUserReportTypeSO search)
        {
            SAR_USER_REPORT_TYPE result = null;
            try
            {
                // An id rejected by IsGreaterThanZero returns null without touching the database.
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_USER_REPORT_TYPE.Where(p => p.ID == id);
                        AppFilterQuery<SAR_USER_REPORT_TYPE>.SetFilterQuery(ref query, search.listSarUserReportTypeExpression);
                        // Null comes back when the filters exclude the row. Duplicate matches
                        // throw and are also turned into null.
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

        public List<V_SAR_USER_REPORT_TYPE> GetView(SarUserReportTypeSO search, CommonParam param)
        {
            List<V_SAR_USER_REPORT_TYPE> result = new List<V_SAR_USER_REPORT_TYPE>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.V_SAR_USER_REPORT_TYPE.AsQueryable();
                        // Uses the view's own expression list, listVSarUserReportTypeExpression,
                        // rather than the table's list.
                        AppFilterQuery<V_SAR_USER_REPORT_TYPE>.SetFilterQuery(ref query, search.listVSarUserReportTypeExpression);
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Counts all filtered view rows, not only the returned page.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Empties the view page if counting failed after it was loaded.
                result.Clear();
            }
            return result;
        }
    }
}
