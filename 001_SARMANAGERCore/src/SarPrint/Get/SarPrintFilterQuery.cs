/*
 * Turns the filter values inherited from SarPrintFilter into a staging object for querying
 * SAR_PRINT rows. Query adds one predicate for each filter value that is set, copies the
 * predicates into the staging object, and resolves the sort settings through OrderProcess. Set the
 * filter values before calling Query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SAR.MANAGER.Core.SarPrint.Get
{
    public class SarPrintFilterQuery : SAR.Filter.SarPrintFilter
    {
        /// <summary>
        /// Predicates stay on the instance between calls, so calling Query a second time adds the
        /// same predicates again.
        /// </summary>
        internal List<Expression<Func<SAR.EFMODEL.DataModels.SAR_PRINT, bool>>> listExpression;
        internal SAR.MANAGER.Base.OrderProcessorBase OrderProcess;
        public SarPrintFilterQuery()
        {
            this.listExpression = new List<Expression<Func<SAR.EFMODEL.DataModels.SAR_PRINT, bool>>>();
            OrderProcess = new SAR.MANAGER.Base.OrderProcessorBase();
        }

        /// <summary>
        /// Any exception while building the predicates is logged rather than thrown.
        /// </summary>
        internal SAR.DAO.StagingObject.SarPrintSO Query()
        {

            SAR.DAO.StagingObject.SarPrintSO search = new DAO.StagingObject.SarPrintSO();
            try
            {
                if (this.ID.HasValue)
                {
                   // Each lambda captures this, so the filter property is read when the expression
                   // is evaluated, not when it is added.
                   listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // The inclusive and exclusive bounds are checked separately. If both are set,
                    // both predicates are added. For example, FROM=10:00 and FROM__GREATER=10:00
                    // together exclude rows at exactly 10:00.
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }

                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }

                // Null, empty or whitespace-only strings add no predicate. Any other value is
                // compared exactly as given.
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

                // An empty IDs list adds no predicate.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.PRINT_TYPE_ID.HasValue)
                {
                    listExpression.Add(o => o.PRINT_TYPE_ID == this.PRINT_TYPE_ID.Value);
                }

                // Unlike IDs, an empty PRINT_TYPE_IDs list still adds a predicate, and that
                // predicate matches no rows. Rows with a null PRINT_TYPE_ID are always excluded
                // here.
                if (this.PRINT_TYPE_IDs != null)
                {
                    listExpression.Add(o => (o.PRINT_TYPE_ID.HasValue && this.PRINT_TYPE_IDs.Contains(o.PRINT_TYPE_ID.Value)) );
                }

                search.listSarPrintExpression.AddRange(listExpression);
                search.OrderField = OrderProcess.GetOrderField<SAR.EFMODEL.DataModels.SAR_PRINT>(this.ORDER_FIELD);
                search.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing the list keeps any predicates added before the failure out of the
                // result, leaving only the single NEGATIVE_ID match.
                search.listSarPrintExpression.Clear();
                search.listSarPrintExpression.Add(o => o.ID == NEGATIVE_ID);
            }

            return search;
        }


    }
}
