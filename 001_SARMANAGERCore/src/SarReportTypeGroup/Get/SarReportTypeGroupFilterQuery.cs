/*
 * Builds a staging object of LINQ predicates and sort settings for SAR_REPORT_TYPE_GROUP from
 * whichever filter properties are set. Query adds one predicate per property that has a value and
 * copies them into the result. It then resolves the order field and direction through
 * OrderProcessorBase. If any step throws, it logs the error and returns only a predicate on
 * FilterBase.NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using SAR.Filter;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarReportTypeGroup.Get
{
	public class SarReportTypeGroupFilterQuery : SarReportTypeGroupFilter
	{
		/// <summary>
		/// Nothing here clears this list, so each call to Query appends to what earlier calls
		/// added.
		/// </summary>
		internal List<System.Linq.Expressions.Expression<Func<SAR_REPORT_TYPE_GROUP, bool>>> listExpression;
		internal OrderProcessorBase OrderProcess;
		public SarReportTypeGroupFilterQuery()
			: base()
		{
			this.listExpression = new List<System.Linq.Expressions.Expression<Func<SAR_REPORT_TYPE_GROUP, bool>>>();
			this.OrderProcess = new OrderProcessorBase();
		}

		internal SarReportTypeGroupSO Query()
		{
			SarReportTypeGroupSO result = new SarReportTypeGroupSO();
			try
			{
				// Each lambda captures this rather than a copy of the value, so the property is
				// read when the expression is evaluated, not when it is added.
				if (this.ID.HasValue)
					listExpression.Add(o => o.ID == this.ID.Value);
				if (this.IS_ACTIVE.HasValue)
					listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
				if (this.CREATE_TIME_FROM.HasValue)
					listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
				if (this.CREATE_TIME_FROM__GREATER.HasValue)
					listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
				if (this.CREATE_TIME_TO.HasValue)
					listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
				if (this.CREATE_TIME_TO__LESS.HasValue)
					listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
				if (this.MODIFY_TIME_FROM.HasValue)
					listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
				if (this.MODIFY_TIME_FROM__GREATER.HasValue)
					listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
				if (this.MODIFY_TIME_TO.HasValue)
					listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
				if (this.MODIFY_TIME_TO__LESS.HasValue)
					listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
				if (!String.IsNullOrEmpty(this.CREATOR))
					listExpression.Add(o => o.CREATOR == this.CREATOR);
				if (!String.IsNullOrEmpty(this.MODIFIER))
					listExpression.Add(o => o.MODIFIER == this.MODIFIER);
				if (!String.IsNullOrEmpty(this.GROUP_CODE))
					listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
				// A null or empty IDs list adds no predicate, so it does not narrow the results.
				if (this.IDs != null && this.IDs.Count > 0)
					listExpression.Add(o => this.IDs.Contains(o.ID));
				if (!String.IsNullOrEmpty(this.KEY_WORD))
				{
					// This overwrites KEY_WORD on the filter itself. A value of "  Ab " becomes
					// "ab", which then matches any of the four columns by case-insensitive
					// substring.
					this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
					listExpression.Add(o => o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD) || o.REPORT_TYPE_GROUP_CODE.ToLower().Contains(this.KEY_WORD) || o.REPORT_TYPE_GROUP_NAME.ToLower().Contains(this.KEY_WORD));
				}
				result.listSarReportTypeGroupExpression.AddRange(listExpression);
				result.OrderField = OrderProcess.GetOrderField<SAR_REPORT_TYPE_GROUP>(this.ORDER_FIELD);
				result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				// Clearing first drops any predicates added before the failure, leaving only the
				// NEGATIVE_ID comparison.
				result.listSarReportTypeGroupExpression.Clear();
				result.listSarReportTypeGroupExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
			}

			return result;
		}
	}
}
