/*
 * Runs paged SAR_FORM_TYPE queries in a fresh AppContext. It filters with
 * search.listSarFormTypeExpression, sorts by the field and direction in search, and pages with
 * Skip and Take from param.Start and param.Limit. param.Count receives the match count taken
 * before paging, and any exception is logged with the inputs and gives an empty list.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarFormType
{
    class SarFormTypeGet : EntityBase
    {
        public List<SAR_FORM_TYPE> Get(SarFormTypeSO search, CommonParam param)
        {
            List<SAR_FORM_TYPE> result = new List<SAR_FORM_TYPE>();
            try
            {
                // A null param returns an empty list without querying.
                if (IsNotNull(param))
                {
                    using (var dbContext = new AppContext())
                    {
                        var query = dbContext.SAR_FORM_TYPE.AsQueryable();
                        AppFilterQuery<SAR_FORM_TYPE>.SetFilterQuery(ref query, search.listSarFormTypeExpression);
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
    }
}
