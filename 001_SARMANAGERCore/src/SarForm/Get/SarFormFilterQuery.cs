/*
 * Turns the filter values set on a SarForm filter into a SarFormSO holding a list of LINQ
 * predicates over SAR_FORM, plus an order field and direction. Query adds one predicate for each
 * filter property that has a value, then copies them into the result and resolves the sort
 * settings through OrderProcessorBase. Each lambda captures this, so it reads the filter's current
 * property values when the expression is later evaluated, not when it is added. Errors are logged
 * rather than thrown.
 */
using Inventec.Common.Logging;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using System;
using System.Linq.Expressions;

namespace SAR.MANAGER.Core.SarForm.Get
{
    /// <summary>
    /// Lop sinh cau truc sql
    /// </summary>
    public class SarFormFilterQuery : SarFormFilter
    {
        /// <summary>
        /// Created once in the constructor; Query only appends to it and never resets it.
        /// </summary>
        internal System.Collections.Generic.List<Expression<Func<SAR_FORM, bool>>> listExpression;
        internal MANAGER.Base.OrderProcessorBase OrderProcess;
        public SarFormFilterQuery()
            : base()
        {
            this.listExpression = new System.Collections.Generic.List<Expression<Func<SAR_FORM, bool>>>();
            this.OrderProcess = new MANAGER.Base.OrderProcessorBase();
        }

        /// <summary>
        /// Property pairs are independent: CREATE_TIME_FROM is inclusive (&gt;=) and
        /// CREATE_TIME_FROM__GREATER exclusive (&gt;), and both may be set at once.
        /// </summary>
        internal SarFormSO Query()
        {
            SarFormSO result = new SarFormSO();

            try
            {
                #region Where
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

                // Null or empty strings add no predicate, so "" means no filtering on creator
                // rather than matching an empty value.
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }

                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }

                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(p => p.GROUP_CODE == this.GROUP_CODE);
                }

                // A null or empty IDs list is ignored instead of producing a predicate that could
                // match nothing.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.FORM_TYPE_ID.HasValue)
                {
                    listExpression.Add(o => o.FORM_TYPE_ID == this.FORM_TYPE_ID.Value);
                }

                if (this.FORM_TYPE_IDs != null && this.FORM_TYPE_IDs.Count > 0)
                {
                    listExpression.Add(o => this.FORM_TYPE_IDs.Contains(o.FORM_TYPE_ID));
                }

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The filter's own KEY_WORD is overwritten here, so "  Admin " becomes "admin"
                    // for the lambda below and for any later reader. A whitespace-only keyword
                    // trims to "", and Contains("") is true for any non-null string.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    listExpression.Add(o => o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD) || o.DESCRIPTION.ToLower().Contains(this.KEY_WORD));
                }
                #endregion

                // Copies the whole accumulated list, including predicates left from any earlier
                // Query call on this instance.
                result.listSarFormExpression.AddRange(listExpression);

                //  Sort
                result.OrderField = OrderProcess.GetOrderField<SAR_FORM>(ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // On any exception, partial predicates are discarded and replaced by a single test
                // against SarFormFilter.NEGATIVE_ID.
                result.listSarFormExpression.Clear();
                result.listSarFormExpression.Add(o => o.ID == SarFormFilter.NEGATIVE_ID);
            }

            return result;
        }

    }
}
