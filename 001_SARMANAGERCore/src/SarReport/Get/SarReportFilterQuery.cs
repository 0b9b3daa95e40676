/*
 * Turns the fields of SarReportFilter into a SarReportSO search object for the DAO layer. Query
 * adds one predicate for each field that has a value, copies them onto the search object, and
 * resolves ordering from ORDER_FIELD and ORDER_DIRECTION. If building fails, the search is reset
 * to a single condition on FilterBase.NEGATIVE_ID.
 */
using Inventec.Common.Logging;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using SAR.MANAGER.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.MANAGER.Core.SarReport.Get
{
    public class SarReportFilterQuery : SarReportFilter
    {
        /// <summary>
        /// Predicates collect here and are not cleared on success, so each Query call appends to
        /// what earlier calls on the same object added.
        /// </summary>
        internal List<Expression<Func<SAR_REPORT, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;

        public SarReportFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<SAR_REPORT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal SarReportSO Query()
        {
            var search = new SarReportSO();
            try
            {
                // The lambdas capture this, so each predicate reads the filter property when the
                // expression is evaluated, not when it is added.
                if (this.ID.HasValue)
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                if (this.CREATE_TIME_FROM != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_TO != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.MODIFY_TIME_FROM != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_TO != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                // Only null or empty strings are skipped: CREATOR "" adds nothing, while " " adds
                // an exact match on a single space.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // An empty IDs list is skipped instead of filtering down to no rows.
                if (this.IDs != null && this.IDs.Count > 0)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));

                search.listSarReportExpression.AddRange(this.listExpression);
                search.OrderField = OrderProcess.GetOrderField<SAR_REPORT>(this.ORDER_FIELD);
                search.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any partial predicates, and the added condition keeps a
                // failed build from running as an unfiltered search.
                search.listSarReportExpression.Clear();
                search.listSarReportExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return search;
        }
    }
}
