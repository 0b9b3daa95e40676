/*
 * Runs the SAR_FORM and V_SAR_FORM reads. Each method opens its own AppContext, starts from the
 * whole table or view, or from the single ID for the ById methods, and applies the caller's
 * expression list through AppFilterQuery. ToList, SingleOrDefault and Count all run inside the
 * using block, so the query executes before the context is disposed. The list methods also sort,
 * page with param.Start and param.Limit, and write the total match count back into param.Count.
 * Every method catches its own errors, logs the inputs with the exception, and returns an empty
 * list or null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarForm
{
    class SarFormGet : EntityBase
    {
        public List<SAR_FORM> Get(SarFormSO search, CommonParam param)
        {
            List<SAR_FORM> result = new List<SAR_FORM>();
            try
            {
                // A null param skips the query entirely and returns an empty list, because the
                // paging values and the count both live on param.
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_FORM.AsQueryable();
                        AppFilterQuery<SAR_FORM>.SetFilterQuery(ref query, search.listSarFormExpression);
                        // A missing Start means the first row and a missing Limit means no cap.
                        // For example, Start 20 and Limit 10 over 35 matching rows return rows 21
                        // to 30 of the sorted set and set Count to 35.
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
                        // Counted on the filtered query before Skip and Take, so Count is the
                        // total number of matches, not the page size. This is a second database
                        // round trip in the same context.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                // A null search also ends here, through the NullReferenceException from
                // search.listSarFormExpression, and the method returns an empty list.
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_FORM GetById(long id, SarFormSO search)
        {
            SAR_FORM result = null;
            try
            {
                // An id that fails IsGreaterThanZero returns null without opening a context.
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        // The search expressions narrow the ID match further, so a row that exists
                        // but fails a filter still comes back as null.
                        var query = dbContext.SAR_FORM.Where(p => p.ID == id);
                        AppFilterQuery<SAR_FORM>.SetFilterQuery(ref query, search.listSarFormExpression);
                        // SingleOrDefault gives null when nothing matches and throws when more
                        // than one row matches; the catch turns that case into null as well.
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

        /// <summary>
        /// Mirrors Get against the V_SAR_FORM view, using listVSarFormExpression instead of
        /// listSarFormExpression, with the same paging and count rules.
        /// </summary>
        public List<V_SAR_FORM> GetView(SarFormSO search, CommonParam param)
        {
            List<V_SAR_FORM> result = new List<V_SAR_FORM>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.V_SAR_FORM.AsQueryable();
                        AppFilterQuery<V_SAR_FORM>.SetFilterQuery(ref query, search.listVSarFormExpression);
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList();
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

        public V_SAR_FORM GetViewById(long id, SarFormSO search)
        {
            V_SAR_FORM result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        // Same ID-then-filter steps as GetById, applied to the view with its own
                        // expression list.
                        var query = dbContext.V_SAR_FORM.Where(p => p.ID == id);
                        AppFilterQuery<V_SAR_FORM>.SetFilterQuery(ref query, search.listVSarFormExpression);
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
