/*
 * Builds a query description for SAR_PRINT_TYPE records from the inherited filter values. Query
 * turns each filter field that is set into one predicate expression in listExpression. It copies
 * those predicates into a SarPrintTypeSO and adds the resolved sort field and direction. If
 * anything throws, the predicates are replaced by a single match on NEGATIVE_ID.
 */
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarPrintType.Get
{
    public class SarPrintTypeFilterQuery: SarPrintTypeFilter
    {
        /// <summary>
        /// Predicates are stored as expression trees rather than compiled delegates, so whatever
        /// receives them can inspect or translate them.
        /// </summary>
        internal List<System.Linq.Expressions.Expression<Func<SAR_PRINT_TYPE, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;
        public SarPrintTypeFilterQuery()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<SAR_PRINT_TYPE, bool>>>();
            OrderProcess = new OrderProcessorBase();
        }

        internal SarPrintTypeSO Query()
        {
            SarPrintTypeSO result = new SarPrintTypeSO();
			try
			{
                #region Parameter
                // Each criterion is added only when supplied. A null nullable value or a null or
                // empty string adds nothing, so a filter with only IS_ACTIVE set yields exactly
                // one predicate.
                if (this.ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);

                if (this.IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // Both time bounds are inclusive. With FROM and TO equal, only rows with exactly
                // that time match.
                if (this.CREATE_TIME_FROM.HasValue)
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                if (!String.IsNullOrEmpty(this.CREATOR))
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // An empty IDs list is skipped rather than matching nothing, so IDs = [] behaves
                // as if no ID filter were given.
                if (this.IDs != null && this.IDs.Count > 0)
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                if (!string.IsNullOrEmpty(this.PRINT_TYPE_CODE))
                    listExpression.Add(o => o.PRINT_TYPE_CODE == this.PRINT_TYPE_CODE);
                if (!String.IsNullOrEmpty(this.FILE_PATTERN))
                    listExpression.Add(o => o.FILE_PATTERN == this.FILE_PATTERN);
                if (!String.IsNullOrEmpty(this.EMR_DOCUMENT_TYPE_CODE__EXACT))
                    listExpression.Add(o => o.EMR_DOCUMENT_TYPE_CODE == this.EMR_DOCUMENT_TYPE_CODE__EXACT);
                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The keyword is normalised on the filter itself, and the lambda reads it
                    // through this. For example, " ABC " becomes "abc" and matches the code
                    // "xAbCy" once that code is lowercased.
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    listExpression.Add(o =>
                        o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        ||o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        ||o.PRINT_TYPE_CODE.ToLower().Contains(this.KEY_WORD)
                        ||o.PRINT_TYPE_NAME.ToLower().Contains(this.KEY_WORD)
                        ||o.FILE_PATTERN.ToLower().Contains(this.KEY_WORD)
                        );
                }
                    
                #endregion

                result.listSarPrintTypeExpression.AddRange(this.listExpression);

                result.OrderField = this.OrderProcess.GetOrderField<SAR_PRINT_TYPE>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
			catch (Exception ex)
			{
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.listSarPrintTypeExpression.Clear();
                // Instead of keeping a partial list, the predicates are reset to one ID
                // comparison, so the result still carries a condition after a failure.
                result.listSarPrintTypeExpression.Add(o => o.ID == NEGATIVE_ID);

            }
			return result;
        }
    }
}
