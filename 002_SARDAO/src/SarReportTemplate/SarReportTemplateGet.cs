/*
 * Reads report-template rows from AppContext. Get pages through the table, GetView pages through
 * the V_SAR_REPORT_TEMPLATE view, and GetById fetches one row. Each method opens its own context
 * and narrows the query with the expression list carried in the search object. On any exception it
 * logs search and param or the id, then returns an empty list or null instead of throwing. The
 * paged methods also write the total filtered count into param.Count.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarReportTemplate
{
    class SarReportTemplateGet : EntityBase
    {
        public List<SAR_REPORT_TEMPLATE> Get(SarReportTemplateSO search, CommonParam param)
        {
            List<SAR_REPORT_TEMPLATE> result = new List<SAR_REPORT_TEMPLATE>();
            try
            {
                // When IsNotNull rejects param, no query runs and the initial empty list is
                // returned.
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_TEMPLATE.AsQueryable();
                        // SetFilterQuery receives query by ref and replaces it with the narrowed
                        // query. A null search fails here and ends in the catch.
                        AppFilterQuery<SAR_REPORT_TEMPLATE>.SetFilterQuery(ref query, search.listSarReportTemplateExpression);
                        int start = param.Start ?? 0;
                        // Missing paging values default to the whole set. For example, Start 20
                        // with Limit 10 returns rows 21 to 30 of the ordered result, and no Limit
                        // takes every row from Start on.
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // This counts the filtered query, not the page. With 45 matches and Limit
                        // 10, the result holds 10 rows and Count is 45.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // If Count fails after the page was loaded, Clear discards those rows so the
                // caller never gets a page without its count.
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT_TEMPLATE GetById(long id, SarReportTemplateSO search)
        {
            SAR_REPORT_TEMPLATE result = null;
            try
            {
                // Ids that fail IsGreaterThanZero skip the database and return null.
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_REPORT_TEMPLATE.Where(p => p.ID == id);
                        AppFilterQuery<SAR_REPORT_TEMPLATE>.SetFilterQuery(ref query, search.listSarReportTemplateExpression);
                        // SingleOrDefault returns null when the filters exclude the row. It throws
                        // on more than one match, and the catch turns that into null.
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

        public List<V_SAR_REPORT_TEMPLATE> GetView(SarReportTemplateSO search, CommonParam param)
        {
            List<V_SAR_REPORT_TEMPLATE> result = new List<V_SAR_REPORT_TEMPLATE>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.V_SAR_REPORT_TEMPLATE.AsQueryable();
                        AppFilterQuery<V_SAR_REPORT_TEMPLATE>.SetFilterQuery(ref query, search.listVSarReportTemplateExpression);
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Uses the same paging and total count as Get, but reads the view and
                        // applies the search's view-specific expression list.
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
