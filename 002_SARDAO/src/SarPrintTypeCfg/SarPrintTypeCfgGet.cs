/*
 * Reads print type config rows and their view rows through a fresh AppContext per call. Caller
 * filter expressions from the search object are applied first. The list methods then sort, page by
 * param.Start and param.Limit, and write the unpaged total back into param.Count. The by-ID
 * methods return the single matching row or null. Exceptions are logged with the inputs and never
 * rethrown, so callers get an empty list or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Inventec.Common.Logging;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarPrintTypeCfg
{
    class SarPrintTypeCfgGet : Inventec.Core.EntityBase
    {
        public List<SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG> Get(SarPrintTypeCfgSO search, Inventec.Core.CommonParam param)
        {
            List<SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG> result = new List<SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG>();
            try
            {
                bool valid = true;
                // Only param is checked; a null search throws inside the try, and that is caught
                // and returns an empty list.
                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (var appContext = new AppContext())
                    {
                        var query = appContext.SAR_PRINT_TYPE_CFG.AsQueryable();
                        DAO.Base.AppFilterQuery<SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG>.SetFilterQuery(ref query, search.listSarPrintTypeCfgExpression);

                        // A missing Start reads from the first row.
                        int skip = param.Start ?? 0;
                        // A missing Limit means int.MaxValue, so every filtered row is returned.
                        int take = param.Limit ?? int.MaxValue;

                        // Sorting happens before Skip/Take, so pages follow the requested order
                        // field and direction.
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(skip).Take(take).ToList();
                        // Count runs on the filtered but unpaged query; for example, 25 matches
                        // with Start 10 and Limit 10 return rows 11–20 and set Count to 25.
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search)
                    + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // On failure, rows already loaded are discarded so the caller never gets a partial
                // page.
                result.Clear();
            }
            return result;

        }

        public SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG GetById(long id, SAR.DAO.StagingObject.SarPrintTypeCfgSO search)
        {
            SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG result = null;
            try
            {
                bool valid = true;
                // An ID of zero or less returns null without querying.
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    using (var appContext = new AppContext())
                    {
                        var query = appContext.SAR_PRINT_TYPE_CFG.Where(p => p.ID == id);
                        // The search filters are added on top of the ID match, so they can hide an
                        // existing row and make the result null.
                        DAO.Base.AppFilterQuery<SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG>.SetFilterQuery(ref query, search.listSarPrintTypeCfgExpression);
                        // SingleOrDefault throws if more than one row matches; that exception is
                        // caught and turns into null.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id)
                    + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Follows the same path as Get, but reads the view and uses the view's own filter list.
        /// </summary>
        public List<SAR.EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG> GetView(SarPrintTypeCfgSO search, Inventec.Core.CommonParam param)
        {
            List<SAR.EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG> result = new List<SAR.EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG>();
            try
            {
                bool valid = true;
                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (var appContext = new AppContext())
                    {
                        var query = appContext.V_SAR_PRINT_TYPE_CFG.AsQueryable();
                        DAO.Base.AppFilterQuery<SAR.EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG>.SetFilterQuery(ref query, search.listVSarPrintTypeCfgExpression);

                        int skip = param.Start ?? 0;
                        int take = param.Limit ?? int.MaxValue;

                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(skip).Take(take).ToList();
                        param.Count = query.Count();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search)
                    + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;

        }

        /// <summary>
        /// Follows the same path as GetById, but reads the view with the view's filter list.
        /// </summary>
        public SAR.EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG GetViewById(long id, SAR.DAO.StagingObject.SarPrintTypeCfgSO search)
        {
            SAR.EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG result = null;
            try
            {
                bool valid = true;
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    using (var appContext = new AppContext())
                    {
                        var query = appContext.V_SAR_PRINT_TYPE_CFG.Where(p => p.ID == id);
                        DAO.Base.AppFilterQuery<SAR.EFMODEL.DataModels.V_SAR_PRINT_TYPE_CFG>.SetFilterQuery(ref query, search.listVSarPrintTypeCfgExpression);
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id)
                    + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

    }
}
