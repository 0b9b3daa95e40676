/*
 * Reads SAR_REPORT rows and V_SAR_REPORT view rows, opening a new AppContext for each call and
 * narrowing each query by the expression lists in SarReportSO. The list methods sort and page the
 * results using CommonParam, and write the unpaged match count back into it. The single-row
 * methods look up a row by ID or REPORT_CODE and expect at most one match. GetDicByCode reuses Get
 * and keys the returned page by REPORT_CODE. Each method catches exceptions, logs the inputs and
 * the exception, and returns an empty collection or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarReport
{
	// "SAR_REPORT"
	class SarReportGet : EntityBase
	{
		/// <summary>
		/// Returns one sorted page of SAR_REPORT rows that match every expression in
		/// search.listSarReportExpression, and sets param.Count to the total. When IsNotNull
		/// rejects param, the database is not queried and an empty list is returned.
		/// </summary>
		public List<SAR.EFMODEL.DataModels.SAR_REPORT> Get(SarReportSO search, CommonParam param)
		{
			List<SAR.EFMODEL.DataModels.SAR_REPORT> result = new List<SAR.EFMODEL.DataModels.SAR_REPORT>();
			try
			{
				if (IsNotNull(param))
				{
					using (var context = new AppContext())
					{
                        System.Linq.IQueryable<SAR.EFMODEL.DataModels.SAR_REPORT> query = context.SAR_REPORT.AsQueryable();
                        if (search.listSarReportExpression != null && search.listSarReportExpression.Count > 0)
                        {
                            foreach (var item in search.listSarReportExpression)
                            {
                                // Each Where is chained onto the previous query, so the
                                // expressions combine as a logical AND.
                                query = query.Where(item);
                            }
                        }

                        // A missing Start means the first row and a missing Limit means no cap, so
                        // with both null the whole filtered, sorted set comes back.
                        int start = param.Start ?? 0;
                        int limit = (param.Limit ?? int.MaxValue);
				        // Sorting comes before Skip and Take, so page boundaries follow OrderField
				        // and OrderDirection. For example, with 45 matches, Start 20 and Limit 10
				        // return matches 21 to 30.
				        result = query.OrderByProperty(search.OrderField,search.OrderDirection).Skip(start).Take(limit).ToList();
				        // Counts the filtered query rather than the page, so in the example above
				        // param.Count becomes 45.
				        param.Count = query.Select(r => r.ID).Count();
				    }
                }
			}
			catch (Exception ex)
			{
				// A null search also ends up here, because reading its expression list throws.
				Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
				LogSystem.Error(ex);
				// Any page already loaded is discarded, so a failure during the count still yields
				// an empty list.
				result.Clear();
			}
			return result;
		}
		
		/// <summary>
		/// Finds the SAR_REPORT row with this ID that also passes every expression in
		/// listSarReportExpression. Returns null when IsGreaterThanZero rejects id, when no row
		/// matches, or on any error.
		/// </summary>
		public SAR.EFMODEL.DataModels.SAR_REPORT GetById(long id, SarReportSO search)
		{
			SAR.EFMODEL.DataModels.SAR_REPORT result = null;

			try
			{
				if (IsGreaterThanZero(id))
				{
					using (var context = new AppContext())
					{
						var query = context.SAR_REPORT.Where(p => p.ID == id);
                        if (search.listSarReportExpression != null && search.listSarReportExpression.Count > 0)
                        {
                            foreach (var item in search.listSarReportExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // SingleOrDefault yields null when nothing matches and throws when more
                        // than one row matches; the catch turns that case into null too.
                        result = query.SingleOrDefault();
                    }
                }
			}
			catch (Exception ex)
			{
				Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
			}
			return result;
		}
		
		/// <summary>
		/// Same lookup as GetById but keyed on REPORT_CODE; a null or empty code returns null
		/// without querying.
		/// </summary>
		public SAR.EFMODEL.DataModels.SAR_REPORT GetByCode(string code, SarReportSO search)
		{
			SAR.EFMODEL.DataModels.SAR_REPORT result = null;

			try
			{
				if (IsNotNullOrEmpty(code))
				{
					using (var context = new AppContext())
					{
						var query = context.SAR_REPORT.Where(p => p.REPORT_CODE == code);
                        if (search.listSarReportExpression != null && search.listSarReportExpression.Count > 0)
                        {
                            foreach (var item in search.listSarReportExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // If two rows share the code, the result is null rather than either row.
                        result = query.SingleOrDefault();
                    }
                }
			}
			catch (Exception ex)
			{
				Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
			}
			return result;
		}
		/// <summary>
		/// Trả về dữ liệu dạng dictionary
		/// </summary>
		public Dictionary<string, SAR.EFMODEL.DataModels.SAR_REPORT> GetDicByCode(SarReportSO search, CommonParam param)
		{

			Dictionary<string, SAR.EFMODEL.DataModels.SAR_REPORT> result = new Dictionary<string, SAR.EFMODEL.DataModels.SAR_REPORT>();

			try
			{				
				// Goes through Get, so the dictionary holds only the requested page, and
				// param.Count is set as in Get. When Get fails it returns an empty list, which
				// gives an empty dictionary.
				var lstData = this.Get(search, param);
				if (lstData != null)
				{
					foreach (var data in lstData)
					{
						// A repeated REPORT_CODE keeps its first row; a null REPORT_CODE throws in
						// ContainsKey, which the catch turns into an empty result.
						if (!result.ContainsKey(data.REPORT_CODE))
						{
							result.Add(data.REPORT_CODE, data);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
				LogSystem.Error(ex);
				result.Clear();
			}
			return result;
		}
		
		
		//VIEW
		public List<SAR.EFMODEL.DataModels.V_SAR_REPORT> GetView(SarReportSO search, CommonParam param)
		{
			// Mirrors Get over the V_SAR_REPORT view, filtering by listVSarReportExpression
			// instead; listSarReportExpression has no effect here.
			List<SAR.EFMODEL.DataModels.V_SAR_REPORT> result = new List<SAR.EFMODEL.DataModels.V_SAR_REPORT>();
			try
			{
				if (IsNotNull(param))
				{
					using (var context = new AppContext())
					{
                        System.Linq.IQueryable<SAR.EFMODEL.DataModels.V_SAR_REPORT> query = context.V_SAR_REPORT.AsQueryable();
                        if (search.listVSarReportExpression != null && search.listVSarReportExpression.Count > 0)
                        {
                            foreach (var item in search.listVSarReportExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        int start = param.Start ?? 0;
                        int limit = (param.Limit ?? int.MaxValue);
				        result = query.OrderByProperty(search.OrderField,search.OrderDirection).Skip(start).Take(limit).ToList();
				        param.Count = query.Select(r => r.ID).Count();
				    }
                }
			}
			catch (Exception ex)
			{
				Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
				LogSystem.Error(ex);
				result.Clear();
			}
			return result;
		}
		
		/// <summary>
		/// Mirrors GetByCode over V_SAR_REPORT, applying listVSarReportExpression; duplicate codes
		/// likewise give null.
		/// </summary>
		public SAR.EFMODEL.DataModels.V_SAR_REPORT GetViewByCode(string code, SarReportSO search)
		{
			SAR.EFMODEL.DataModels.V_SAR_REPORT result = null;

			try
			{
				if (IsNotNullOrEmpty(code))
				{
					using (var context = new AppContext())
					{
						var query = context.V_SAR_REPORT.Where(p => p.REPORT_CODE == code);
                        if (search.listVSarReportExpression != null && search.listVSarReportExpression.Count > 0)
                        {
                            foreach (var item in search.listVSarReportExpression)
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
				Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
			}
			return result;
		}
		
		/// <summary>
		/// Mirrors GetById over V_SAR_REPORT: it returns null for a rejected id, no match, more
		/// than one match, or an error.
		/// </summary>
		public SAR.EFMODEL.DataModels.V_SAR_REPORT GetViewById(long id, SarReportSO search)
		{
			SAR.EFMODEL.DataModels.V_SAR_REPORT result = null;

			try
			{
				if (IsGreaterThanZero(id))
				{
					using (var context = new AppContext())
					{
						var query = context.V_SAR_REPORT.Where(p => p.ID == id);
                        if (search.listVSarReportExpression != null && search.listVSarReportExpression.Count > 0)
                        {
                            foreach (var item in search.listVSarReportExpression)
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
				Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
			}
			return result;
		}
		
    }
}
