/*
 * Builds a SarUserReportTypeSO staging object from the filter properties: a list of LINQ
 * predicates over SAR_USER_REPORT_TYPE, plus an order field and direction. Query checks each
 * filter property in turn and appends a predicate only when that property is set, so unset
 * properties add no condition. The predicates collect in the listExpression field and are then
 * copied into the result. If any step throws, the error is logged and the result holds only a
 * predicate comparing ID with NEGATIVE_ID.
 */
using SAR.MANAGER.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.DAO.Base;
using SAR.Filter;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.MANAGER.Core.SarUserReportType.Get
{
    public class SarUserReportTypeFilterQuery : SarUserReportTypeFilter
    {
        /// <summary>
        /// Holds the predicates Query builds. It starts empty in the constructor and Query never
        /// clears it, so a second Query call on the same instance appends its predicates again.
        /// </summary>
        internal List<System.Linq.Expressions.Expression<Func<SAR_USER_REPORT_TYPE, bool>>> listExpression;
        /// <summary>
        /// Turns ORDER_FIELD and ORDER_DIRECTION into the values Query puts on the result.
        /// </summary>
        internal OrderProcessorBase OrderProcess;
        public SarUserReportTypeFilterQuery()
            : base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<SAR_USER_REPORT_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal SarUserReportTypeSO Query()
        {
            SarUserReportTypeSO result = new SarUserReportTypeSO();
            try
            {
                if (this.ID != null)
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE != null)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // FROM and TO bounds are inclusive and the __GREATER and __LESS variants are
                // exclusive. For example, CREATE_TIME_FROM = 20 with CREATE_TIME_TO__LESS = 30
                // keeps values from 20 up to but not including 30.
                if (this.CREATE_TIME_FROM != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                    if (this.MODIFY_TIME_FROM != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                    if (!string.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!string.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                    // An empty IDs list is treated like null and adds no predicate.
                    if (this.IDs != null && this.IDs.Count > 0)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                    if (this.REPORT_TYPE_ID != null)
                    this.listExpression.Add(o => o.REPORT_TYPE_ID == this.REPORT_TYPE_ID.Value);
                    // Lowers both sides, so the login name matches regardless of case.
                    if (!string.IsNullOrEmpty(this.LOGINNAME))
                    this.listExpression.Add(o => o.LOGINNAME.ToLower() == this.LOGINNAME.ToLower());
                    if (!string.IsNullOrEmpty(this.KEY_WORD))
                {
                    // Overwrites the KEY_WORD property itself, so the filter keeps the lowered,
                    // trimmed keyword after Query returns.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // A row matches when the keyword occurs in any of CREATOR, MODIFIER or
                    // LOGINNAME.
                    this.listExpression.Add(o => o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD) || o.LOGINNAME.ToLower().Contains(this.KEY_WORD));
                }
                
                
                result.listSarUserReportTypeExpression.AddRange(this.listExpression);
                // Ordering is resolved after the predicates are copied, so an exception here still
                // discards them in the catch block.
                result.OrderField = this.OrderProcess.GetOrderField<SAR_USER_REPORT_TYPE>(ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(ORDER_DIRECTION);

            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result.listSarUserReportTypeExpression.Clear();
                // Replaces any predicates added before the failure with one that compares ID
                // against NEGATIVE_ID.
                result.listSarUserReportTypeExpression.Add(o => o.ID.Equals(NEGATIVE_ID));
            }
            return result;
        }
    }
}
