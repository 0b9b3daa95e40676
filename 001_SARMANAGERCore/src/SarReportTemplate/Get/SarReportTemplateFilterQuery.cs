/*
 * Turns the fields of SarReportTemplateFilter into a SarReportTemplateSO search object for the DAO
 * layer. Query adds one predicate for each field that has a value, including a keyword search
 * across six text columns, then copies them onto the search object and resolves ordering from
 * ORDER_FIELD and ORDER_DIRECTION. If anything throws, the search is reset to a single condition
 * on NEGATIVE_ID so it does not run unfiltered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SAR.MANAGER.Core.SarReportTemplate.Get
{
    public class SarReportTemplateFilterQuery : SAR.Filter.SarReportTemplateFilter
    {
        /// <summary>
        /// Predicates accumulate in this instance list; a second Query call on the same object
        /// appends the same conditions again.
        /// </summary>
        internal List<Expression<Func<SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE, bool>>> listExpression;
        internal SAR.MANAGER.Base.OrderProcessorBase OrderProcess;
        public SarReportTemplateFilterQuery()
        {
            this.listExpression = new List<Expression<Func<SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE, bool>>>();
            this.OrderProcess = new SAR.MANAGER.Base.OrderProcessorBase();
        }

        internal SAR.DAO.StagingObject.SarReportTemplateSO Query()
        {
            SAR.DAO.StagingObject.SarReportTemplateSO search = new DAO.StagingObject.SarReportTemplateSO();
            try
            {
                if (this.ID.HasValue)
                {
                    // The lambdas capture this, so property values are read when the expression is
                    // evaluated, not when it is added.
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
                // Null, empty and whitespace-only strings are all skipped: CREATOR " " adds no
                // condition.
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
                // An empty IDs list is ignored instead of matching nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (this.REPORT_TYPE_ID.HasValue)
                {
                    listExpression.Add(o => o.REPORT_TYPE_ID == this.REPORT_TYPE_ID.Value);
                }
                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The filter's own KEY_WORD is overwritten with the normalized value, so after
                    // Query the caller sees it lowercased and trimmed; the predicate then reads
                    // this stored value.
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    // Case-insensitive substring match on any of six columns: KEY_WORD "  ABC "
                    // becomes "abc" and matches a REPORT_TEMPLATE_NAME of "Abc Report".
                    listExpression.Add(o => o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD) || o.EXTENSION_RECEIVE.ToLower().Contains(this.KEY_WORD) || o.TUTORIAL.ToLower().Contains(this.KEY_WORD) ||
                        o.REPORT_TEMPLATE_CODE.ToLower().Contains(this.KEY_WORD) || o.REPORT_TEMPLATE_NAME.ToLower().Contains(this.KEY_WORD));
                }

                search.listSarReportTemplateExpression.AddRange(listExpression);
                search.OrderField = OrderProcess.GetOrderField<SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE>(this.ORDER_FIELD);
                search.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing first drops partial predicates, and the added condition keeps a failed
                // build from running as an unfiltered search.
                search.listSarReportTemplateExpression.Clear();
                search.listSarReportTemplateExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return search;
        }
    }
}
