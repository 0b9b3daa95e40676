/*
 * Reads SAR_REPORT_STT rows through short-lived AppContext instances, narrowed by the search
 * object's list of extra filter expressions. Get applies the filters, orders by the search's field
 * and direction, pages with param.Start and param.Limit, and writes the unpaged total back into
 * param.Count. GetById and GetByCode filter by key first and expect at most one match.
 * GetDicByCode reuses Get and indexes that page by report code. Every method catches exceptions,
 * logs its inputs and returns an empty collection or null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarReportStt
{
    class SarReportSttGet : EntityBase
    {
        public List<SAR_REPORT_STT> Get(SarReportSttSO search, CommonParam param)
        {
            List<SAR_REPORT_STT> result = new List<SAR_REPORT_STT>();
            try
            {
                // A null param returns an empty list without querying, because the paging values
                // are read from param and the total count is written back to it.
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_STT.AsQueryable();
                        #region OtherFilter
                        // Each expression is ANDed onto the query by chaining Where calls. search
                        // itself is dereferenced here, so a null search ends in the catch block.
                        if (search.listSarReportSttExpression != null && search.listSarReportSttExpression.Count > 0)
                        {
                            foreach (
                                var item in search.listSarReportSttExpression)
                                query = query.Where(item);
                        }
                        #endregion
                        // A missing Start means 0 and a missing Limit means int.MaxValue, so no
                        // paging applies. For example, Start 20 with Limit 10 returns rows 21 to
                        // 30 of the ordered result.
                        int start = param.Start ?? 0;
                        int limit = (param.Limit ?? int.MaxValue);
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Count runs on the filtered query without ordering or paging, so
                        // param.Count holds the full match total (for example 57) even when only
                        // 10 rows are returned.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing drops any partial result, so callers get an empty list on failure.
                result.Clear();
            }
            return result;
        }
        public SAR_REPORT_STT GetById(long id, SarReportSttSO search)
        {
            SAR_REPORT_STT result = null;
            try
            {
                // IDs of 0 or less return null without opening a context.
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_STT.Where(p => p.ID == id);
                        #region OtherFilter
                        if (search.listSarReportSttExpression != null && search.listSarReportSttExpression.Count > 0)
                        {
                            foreach (var item in search.listSarReportSttExpression)
                                query = query.Where(item);
                        }
                        #endregion
                        // SingleOrDefault gives null when nothing matches and throws when more
                        // than one row matches; the catch turns that into null.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
        public SAR_REPORT_STT GetByCode(string code, SarReportSttSO search)
        {
            SAR_REPORT_STT result = null;
            try
            {
                // A null or empty code returns null without querying.
                if (IsNotNullOrEmpty(code))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_STT.Where(p => p.REPORT_STT_CODE == code);
                        #region OtherFilter
                        if (search.listSarReportSttExpression != null && search.listSarReportSttExpression.Count > 0)
                        {
                            foreach (var item in search.listSarReportSttExpression)
                                query = query.Where(item);
                        }
                        #endregion
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
        public Dictionary<string, SAR_REPORT_STT> GetDicByCode(SarReportSttSO search, CommonParam param)
        {
            Dictionary<string, SAR_REPORT_STT> result = new Dictionary<string, SAR_REPORT_STT>();
            try
            {
                // Built on Get, so the dictionary covers only the requested page, and Get also
                // sets param.Count here.
                var raws = this.Get(search, param);
                if (raws != null)
                {
                    foreach (var item in raws)
                    {
                        // When codes repeat, the first row in Get's order is kept and later ones
                        // are skipped. A null code makes ContainsKey throw, and the catch then
                        // returns an empty dictionary.
                        if (!result.ContainsKey(item.REPORT_STT_CODE))
                            result.Add(item.REPORT_STT_CODE, item);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
