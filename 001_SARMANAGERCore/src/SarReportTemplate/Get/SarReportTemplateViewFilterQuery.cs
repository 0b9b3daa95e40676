/*
 * Turns the optional filter values this class inherits into a staging object for querying the
 * V_SAR_REPORT_TEMPLATE view. Query checks each filter that is set and adds one LINQ predicate per
 * filter to listExpression. It then copies those predicates into a new SarReportTemplateSO, along
 * with the order field and direction resolved by OrderProcessorBase. listExpression lives on the
 * instance, so each Query call appends to whatever earlier calls added.
 */
namespace SAR.MANAGER.Core.SarReportTemplate.Get
{
    using Inventec.Core;
    using SAR.DAO.StagingObject;
    using SAR.EFMODEL.DataModels;
    using SAR.Filter;
    using SAR.MANAGER.Base;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SarReportTemplateViewFilterQuery : SarReportTemplateViewFilter
    {
        /// <summary>
        /// Holds the predicates that Query collects. It starts empty in the constructor and is
        /// never cleared outside the error path.
        /// </summary>
        internal List<System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;
        public SarReportTemplateViewFilterQuery()
            : base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal SarReportTemplateSO Query()
        {
            SarReportTemplateSO result = new SarReportTemplateSO();
            try
            {
                // Unset nullable filters are skipped. String filters that are null or empty are
                // skipped too, so these checks cannot be used to match a column holding an empty
                // string.
                if (this.ID.HasValue)
                {
                    // The lambdas capture this, so the expression trees read the filter's
                    // properties when they are evaluated, not when they are added.
                    listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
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
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                // An empty IDs list is treated the same as null: no predicate is added, rather
                // than one that matches nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (!String.IsNullOrEmpty(this.REPORT_TEMPLATE_CODE))
                {
                    listExpression.Add(o => o.REPORT_TEMPLATE_CODE == this.REPORT_TEMPLATE_CODE);
                }
                if (!String.IsNullOrEmpty(this.REPORT_TYPE_CODE))
                {
                    listExpression.Add(o => o.REPORT_TYPE_CODE == this.REPORT_TYPE_CODE);
                }

                if (this.REPORT_TYPE_ID.HasValue)
                {
                    listExpression.Add(o => o.REPORT_TYPE_ID == this.REPORT_TYPE_ID.Value);
                }

                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The filter's own KEY_WORD is overwritten, lowercased and trimmed, so it
                    // matches the lowercased columns below. For example, "  Abc " becomes "abc". A
                    // whitespace-only keyword is skipped by the check above.
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    // A row passes if any of the eight text columns contains the keyword, compared
                    // case-insensitively by lowercasing both sides.
                    listExpression.Add(o => o.CREATOR.ToLower().Contains(this.KEY_WORD) ||o.MODIFIER.ToLower().Contains(this.KEY_WORD) ||o.EXTENSION_RECEIVE.ToLower().Contains(this.KEY_WORD) ||o.TUTORIAL.ToLower().Contains(this.KEY_WORD) ||
                    o.REPORT_TYPE_CODE.ToLower().Contains(this.KEY_WORD) ||o.REPORT_TYPE_NAME.ToLower().Contains(this.KEY_WORD) ||o.REPORT_TEMPLATE_CODE.ToLower().Contains(this.KEY_WORD) ||o.REPORT_TEMPLATE_NAME.ToLower().Contains(this.KEY_WORD));
                }
                result.listVSarReportTemplateExpression.AddRange(listExpression);
                result.OrderField = OrderProcess.GetOrderField<V_SAR_REPORT_TEMPLATE>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // On any exception, the error is logged and all gathered predicates are replaced
                // with a single equality on NEGATIVE_ID. A failure therefore yields a narrow
                // filter instead of an unfiltered query. Order settings may already have been
                // assigned before the failure.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.listVSarReportTemplateExpression.Clear();
                result.listVSarReportTemplateExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
