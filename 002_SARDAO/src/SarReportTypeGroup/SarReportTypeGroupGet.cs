/*
 * Reads report-type-group rows by filter, by id or by REPORT_TYPE_GROUP_CODE, and can index a page
 * of them by code. Every query opens its own AppContext and applies the search's expression list
 * before running. GetDicByCode builds on Get, so it inherits Get's paging and its param.Count.
 * Every failure is logged with the inputs and turned into an empty collection or null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarReportTypeGroup
{
    class SarReportTypeGroupGet : EntityBase
    {
        public List<SAR_REPORT_TYPE_GROUP> Get(SarReportTypeGroupSO search, CommonParam param)
        {
            List<SAR_REPORT_TYPE_GROUP> result = new List<SAR_REPORT_TYPE_GROUP>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_TYPE_GROUP.AsQueryable();
                        AppFilterQuery<SAR_REPORT_TYPE_GROUP>.SetFilterQuery(ref query, search.listSarReportTypeGroupExpression);
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        // Paging defaults mean a null Start begins at row 0 and a null Limit takes
                        // everything. Start 10 with Limit 5 yields ordered rows 11 to 15.
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Reports the total filtered count, not the page size, so the caller can
                        // compute the number of pages.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Clears any rows already loaded if the count query threw, so the result stays
                // consistent with the failure.
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT_TYPE_GROUP GetById(long id, SarReportTypeGroupSO search)
        {
            SAR_REPORT_TYPE_GROUP result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_TYPE_GROUP.Where(p => p.ID == id);
                        AppFilterQuery<SAR_REPORT_TYPE_GROUP>.SetFilterQuery(ref query, search.listSarReportTypeGroupExpression);
                        // Returns null when no row with this id passes the filters. A duplicate
                        // match throws and is turned into null by the catch.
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

        public SAR_REPORT_TYPE_GROUP GetByCode(string code, SarReportTypeGroupSO search)
        {
            SAR_REPORT_TYPE_GROUP result = null;
            try
            {
                // A code rejected by IsNotNullOrEmpty skips the database and returns null.
                if (IsNotNullOrEmpty(code))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_TYPE_GROUP.Where(p => p.REPORT_TYPE_GROUP_CODE == code);
                        AppFilterQuery<SAR_REPORT_TYPE_GROUP>.SetFilterQuery(ref query, search.listSarReportTypeGroupExpression);
                        // Two rows sharing this code make SingleOrDefault throw, so the caller
                        // gets null rather than either row.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, SAR_REPORT_TYPE_GROUP> GetDicByCode(SarReportTypeGroupSO search, CommonParam param)
        {
            Dictionary<string, SAR_REPORT_TYPE_GROUP> result = new Dictionary<string, SAR_REPORT_TYPE_GROUP>();
            try
            {
                // Only the page chosen by param is indexed, and param.Count still carries the full
                // total. Get handles its own errors and yields an empty list on failure.
                foreach (var item in this.Get(search, param))
                {
                    // When codes repeat, the first row in the ordered page wins. For example, rows
                    // with codes A, B, A keep the first A. A null code makes ContainsKey throw, so
                    // the whole dictionary is cleared.
                    if (!result.ContainsKey(item.REPORT_TYPE_GROUP_CODE))
                        result.Add(item.REPORT_TYPE_GROUP_CODE, item);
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
