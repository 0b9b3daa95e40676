/*
 * Reads report-calendar rows with Entity Framework, and each call opens and disposes its own
 * AppContext. Each read adds the caller's filter expressions from SarReportCalendarSO on top of
 * its own condition. Each method logs an exception and returns an empty or null result instead of
 * rethrowing. The dictionary read reuses the paged list read, so it inherits that read's paging
 * and total count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.DAO.Base;
using System.Linq.Expressions;
using SAR.DAO.StagingObject;
using Inventec.Common.Logging;

namespace SAR.DAO.SarReportCalendar
{
    class SarReportCalendarGet : EntityBase
    {
		public List<SAR_REPORT_CALENDAR> Get(SarReportCalendarSO search, CommonParam param)
		{
			List<SAR_REPORT_CALENDAR> result = new List<SAR_REPORT_CALENDAR>();
			try
			{
				bool valid = true;
				valid = valid && IsNotNull(param);
				if (valid)
				{
					using (var dbContext = new AppContext())
					{
						var query = dbContext.SAR_REPORT_CALENDAR.AsQueryable();

						// Each expression is chained with Where, so the filters combine as AND; a
						// null search object throws here and ends as an empty result.
						if (search.listSarReportCalendarExpression != null && search.listSarReportCalendarExpression.Count > 0)
						{
							foreach (var item in search.listSarReportCalendarExpression)
							{
								query = query.Where(item);
							}
						}

						// Missing paging values mean no paging: a null Start skips 0 rows and a
						// null Limit takes int.MaxValue. Start 20 with Limit 10 yields the 21st to
						// 30th rows in the chosen order.
						int skip = param.Start ?? 0;
						int take = param.Limit ?? int.MaxValue;

						result = query.OrderByProperty(search.OrderField, search.OrderDirection).Skip(skip).Take(take).ToList();
						// The count runs as a second query on the filtered but unpaged query, so
						// param.Count holds the total number of matches, not the page size.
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

		public SAR_REPORT_CALENDAR GetById(long id, SarReportCalendarSO search)
		{
			SAR_REPORT_CALENDAR result = null;
			try
			{
				bool valid = true;
				valid = valid && IsGreaterThanZero(id);
				if (valid)
				{
					using (var dbContext = new AppContext())
					{
						var query = dbContext.SAR_REPORT_CALENDAR.Where(p => p.ID == id);

						if (search.listSarReportCalendarExpression != null && search.listSarReportCalendarExpression.Count > 0)
						{
							foreach (var item in search.listSarReportCalendarExpression)
							{
								query = query.Where(item);
							}
						}

						// SingleOrDefault gives null when nothing matches; more than one match
						// throws, is caught, and also gives null.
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

		public SAR_REPORT_CALENDAR GetByCode(string code, SarReportCalendarSO search)
		{
			SAR_REPORT_CALENDAR result = null;
			try
			{
				bool valid = true;
				valid = valid && IsNotNullOrEmpty(code);
				if (valid)
				{
					using (var dbContext = new AppContext())
					{
						var query = dbContext.SAR_REPORT_CALENDAR.Where(p => p.REPORT_CALENDAR_CODE == code);

						if (search.listSarReportCalendarExpression != null && search.listSarReportCalendarExpression.Count > 0)
						{
							foreach (var item in search.listSarReportCalendarExpression)
							{
								query = query.Where(item);
							}
						}

						// A code shared by several matching rows makes SingleOrDefault throw, so
						// this returns null rather than any of them.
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
	
		public Dictionary<string, SAR_REPORT_CALENDAR> GetDicByCode(SarReportCalendarSO search, CommonParam param)
		{
			Dictionary<string, SAR_REPORT_CALENDAR> result = new Dictionary<string, SAR_REPORT_CALENDAR>();
			try
			{
				// Only the page chosen by param becomes the dictionary, and Get sets param.Count
				// as a side effect.
				List<SAR_REPORT_CALENDAR> listData = this.Get(search, param);
				if (listData != null)
				{
					foreach (var item in listData)
					{
						// When codes repeat, the first row in sort order wins; a null code makes
						// the dictionary throw, and the catch then empties the whole result.
						if (!result.ContainsKey(item.REPORT_CALENDAR_CODE))
						{
							result.Add(item.REPORT_CALENDAR_CODE, item);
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
    }
}
