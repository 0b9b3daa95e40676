/*
 * Builds a SarReportCalendarSO from the filter values inherited from SarReportCalendarFilter.
 * Query adds one LINQ predicate to listExpression for each filter that is set, copies the
 * predicates into the result, and resolves the sort field and direction through OrderProcess. The
 * constructor creates both the list and OrderProcess, which Query relies on. If any step throws,
 * the error is logged and the predicates are replaced by a single ID check against NEGATIVE_ID.
 */
using Inventec.Common.Logging;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using SAR.MANAGER.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SAR.MANAGER.Core.SarReportCalendar.Get
{
    public class SarReportCalendarFilterQuery : SarReportCalendarFilter
    {
        /// <summary>
        /// Holds the predicates that Query accumulates; it is never cleared here, so calling Query
        /// again on the same instance appends the same conditions again.
        /// </summary>
        internal List<Expression<Func<SAR_REPORT_CALENDAR, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;
        public SarReportCalendarFilterQuery()
        {
            this.listExpression = new List<Expression<Func<SAR_REPORT_CALENDAR, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Filters that are unset (null, an empty string or an empty IDs list) add no condition;
        /// every other filter adds one predicate for the caller to apply.
        /// </summary>
        internal SarReportCalendarSO Query()
        {
            SarReportCalendarSO result = new SarReportCalendarSO();
            try
            {
                #region Where

                if (this.ID.HasValue)
                {
                    // The lambdas capture this, so each filter value is read when the expression
                    // is evaluated, not when it is added.
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                #region CREATE_TIME
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // Both bounds are inclusive: FROM 10 and TO 20 keep rows whose CREATE_TIME is
                    // 10 through 20.
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }

                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }
                #endregion

                #region MODIFY_TIME
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }

                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }
                #endregion
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }

                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }

                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                if (this.IDs != null && this.IDs.Count > 0)
                {
                    // An empty IDs list is skipped, so it places no restriction on ID rather than
                    // matching no rows.
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if(this.EXECUTE!= null)
                {
                    switch (this.EXECUTE)
                    {
                        case ExecuteEnum.IS_DONE:
                            this.listExpression.Add(o => o.IS_DONE == 1);
                            break;
                        case ExecuteEnum.NOT_YET:
                            // Rows whose IS_DONE is null count as not yet done; EXECUTE values
                            // other than these two cases add no condition.
                            this.listExpression.Add(o => o.IS_DONE == null || o.IS_DONE != 1);
                            break;
                    }
                }

                if (this.SCAN_TIME.HasValue)
                {
                    // Keeps entries whose EXECUTE_TIME is at or before the scan time; with
                    // SCAN_TIME 100, EXECUTE_TIME 90 and 100 are kept and 110 is dropped.
                    this.listExpression.Add(o => o.EXECUTE_TIME <= this.SCAN_TIME.Value);
                }

                result.listSarReportCalendarExpression.AddRange(this.listExpression);
                #endregion

                #region Order
                result.OrderField = this.OrderProcess.GetOrderField<SAR_REPORT_CALENDAR>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
                #endregion
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first discards any predicates already copied, so the caller never
                // receives a partly built filter.
                result.listSarReportCalendarExpression.Clear();
                result.listSarReportCalendarExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
