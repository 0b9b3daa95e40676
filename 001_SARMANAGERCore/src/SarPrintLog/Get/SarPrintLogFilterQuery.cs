/*
 * Turns a SAR_PRINT_LOG search filter into predicate expressions plus ordering for the DAO staging
 * object. Query adds one expression per set field, copies them into the staging object, and
 * resolves the order field and direction through OrderProcess. On any exception the predicates are
 * replaced by a single one that matches ID against NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SAR.MANAGER.Core.SarPrintLog.Get
{
    public class SarPrintLogFilterQuery : SAR.Filter.SarPrintLogFilter
    {
        /// <summary>
        /// Accumulates predicates across calls. Query never clears it, so calling Query twice on
        /// one instance adds each predicate again.
        /// </summary>
        internal List<Expression<Func<SAR.EFMODEL.DataModels.SAR_PRINT_LOG, bool>>> listExpression;
        internal SAR.MANAGER.Base.OrderProcessorBase OrderProcess;
        public SarPrintLogFilterQuery()
        {
            this.listExpression = new List<Expression<Func<SAR.EFMODEL.DataModels.SAR_PRINT_LOG, bool>>>();
            this.OrderProcess = new SAR.MANAGER.Base.OrderProcessorBase();
        }

        internal SAR.DAO.StagingObject.SarPrintLogSO Query()
        {
            SAR.DAO.StagingObject.SarPrintLogSO search = new DAO.StagingObject.SarPrintLogSO();
            try
            {
                // The lambdas read the properties through this, so they use the value held when
                // the expression is evaluated, not when it was added.
                if (this.ID.HasValue)
                {
                    listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // Both time bounds are inclusive: with FROM 100 and TO 200, rows whose
                    // CREATE_TIME is 100, 200 or anything between are kept.
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                // Blank or whitespace-only strings add no predicate, so " " does not filter by
                // CREATOR.
                if (!String.IsNullOrWhiteSpace(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrWhiteSpace(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrWhiteSpace(this.GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                // An empty IDs list is ignored rather than matching nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                // For example, setting only ID and GROUP_CODE leaves two expressions to copy here.
                search.listSarPrintLogExpression.AddRange(listExpression);
                search.OrderField = OrderProcess.GetOrderField<SAR.EFMODEL.DataModels.SAR_PRINT_LOG>(this.ORDER_FIELD);
                search.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing first drops any predicates copied before the failure.
                search.listSarPrintLogExpression.Clear();
                search.listSarPrintLogExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return search;
        }
    }
}
