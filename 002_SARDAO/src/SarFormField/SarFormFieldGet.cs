/*
 * Reads SAR_FORM_FIELD rows through a new AppContext per call, narrowing each query by every
 * expression in the search object's listSarFormFieldExpression. Get sorts and pages the filtered
 * set and writes the unpaged total into param.Count. GetById and GetByCode fetch one row by key
 * under the same extra filters, and GetDicByCode builds on Get to index its page by
 * FORM_FIELD_CODE. Each method catches its exceptions, logs its inputs and the error, and returns
 * an empty collection or null rather than throwing.
 */
using Inventec.Core;
using Inventec.Common.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.DAO.StagingObject;
using SAR.DAO.Base;

namespace SAR.DAO.SarFormField
{
    class SarFormFieldGet : EntityBase
    {
        /// <summary>
        /// Returns one sorted page of matching rows; if IsNotNull(param) fails, the empty list is
        /// returned without touching the database.
        /// </summary>
        public List<SAR_FORM_FIELD> Get(SarFormFieldSO search, CommonParam param)
        {
            List<SAR_FORM_FIELD> result = new List<SAR_FORM_FIELD>(); 
			
            try
            {
                bool valid = true;
                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (AppContext context = new AppContext())
                    { 
						IQueryable<SAR_FORM_FIELD> query = context.SAR_FORM_FIELD.AsQueryable();

						// Each expression is ANDed onto the query, so a row must satisfy all of
						// them; a null or empty list leaves the table unfiltered.
						if (search.listSarFormFieldExpression != null && search.listSarFormFieldExpression.Count > 0)
						{
							foreach (var item in search.listSarFormFieldExpression)
							{
								query = query.Where(item);
							}
						}
						
                        // Missing paging values mean starting at the first row with no cap: a null
                        // Start gives 0 and a null Limit gives int.MaxValue.
                        int start = param.Start ?? 0;
                        int limit = param.Limit ?? int.MaxValue;
                        result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(start).Take(limit).ToList(); 						
						// Count runs on the filtered query before Skip/Take, so it is the total
						// match count, not the page size: with 35 matches, Start 30 and Limit 10,
						// the list holds 5 rows and param.Count is 35.
						param.Count = query.Count(); 
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Discards any partial result so callers see an empty list on failure.
                result.Clear();
            }
            return result;
        }
        /// <summary>
        /// Returns null when id is not greater than zero, when no row with that ID passes the extra
        /// filters, or on any exception.
        /// </summary>
        public SAR_FORM_FIELD GetById(long id, SarFormFieldSO search)
        {
            SAR_FORM_FIELD result = null; 
			
            try
            {
                bool valid = true;
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<SAR_FORM_FIELD> query = context.SAR_FORM_FIELD.Where(p => p.ID == id); 
            
						if (search.listSarFormFieldExpression != null && search.listSarFormFieldExpression.Count > 0)
						{
							foreach (var item in search.listSarFormFieldExpression)
							{
								query = query.Where(item);
							}
						}
						
						// SingleOrDefault throws if more than one row matches; the catch below
						// turns that into a null result.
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
        /// Same lookup as GetById but keyed on FORM_FIELD_CODE; a null or empty code returns null
        /// without a query.
        /// </summary>
        public SAR_FORM_FIELD GetByCode(string code, SarFormFieldSO search)
        {
            SAR_FORM_FIELD result = null; 
			
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(code);
                if (valid)
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<SAR_FORM_FIELD> query = context.SAR_FORM_FIELD.Where(p => p.FORM_FIELD_CODE == code); 

						if (search.listSarFormFieldExpression != null && search.listSarFormFieldExpression.Count > 0)
						{
							foreach (var item in search.listSarFormFieldExpression)
							{
								query = query.Where(item);
							}
						}
						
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
        /// <summary>
        /// Indexes the page returned by Get by FORM_FIELD_CODE, so it shares Get's paging, its
        /// param.Count side effect and its empty result on failure.
        /// </summary>
        public Dictionary<string, SAR_FORM_FIELD> GetDicByCode(SarFormFieldSO search, CommonParam param) 
        {
            Dictionary<string, SAR_FORM_FIELD> result = new Dictionary<string, SAR_FORM_FIELD>();
            try
            {	
                List<SAR_FORM_FIELD> listItem = Get(search, param);
                if (listItem != null)
                {
                    foreach (SAR_FORM_FIELD item in listItem)
                    {
                        // When several rows share a code, only the first in Get's sort order is
                        // kept, and later duplicates are skipped instead of making Add throw.
                        if (!result.ContainsKey(item.FORM_FIELD_CODE))
                        {
                            result.Add(item.FORM_FIELD_CODE, item);
                        }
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
