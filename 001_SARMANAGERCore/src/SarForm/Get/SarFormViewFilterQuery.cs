/*
 * Turns the filter values set on this object into a staging object for querying the V_SAR_FORM
 * view. Query adds one predicate to listExpression for each filter that holds a value and skips
 * unset filters. It then copies those predicates into the returned SarFormSO, along with the order
 * field and direction resolved by OrderProcess. If any step throws, the predicates are replaced by
 * a single one that matches only NEGATIVE_ID.
 */
using SAR.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SAR.DAO.StagingObject;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;


namespace SAR.MANAGER.Core.SarForm.Get
{
    public partial class SarFormViewFilterQuery : SarFormViewFilter
    {
        /// <summary>
        /// Starts empty in the constructor and is appended to by Query. The lambdas capture this,
        /// so each one reads the filter property when the expression is evaluated, not when it is
        /// added.
        /// </summary>
        internal List<Expression<Func<SAR.EFMODEL.DataModels.V_SAR_FORM, bool>>> listExpression;
        internal SAR.MANAGER.Base.OrderProcessorBase OrderProcess;
        public SarFormViewFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<SAR.EFMODEL.DataModels.V_SAR_FORM, bool>>>();
            this.OrderProcess = new SAR.MANAGER.Base.OrderProcessorBase();
        }

        internal SarFormSO Query()
        {
            SarFormSO result = new SarFormSO();

            try
            {
                #region filter
                if (this.ID.HasValue)
                {
                    listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                // Inclusive and exclusive bounds are separate properties, and both may be set at
                // once. A row with CREATE_TIME 100 passes CREATE_TIME_FROM = 100 but fails
                // CREATE_TIME_FROM__GREATER = 100.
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

                // A whitespace-only CREATOR still counts as set here and must match exactly.
                // FORM_TYPE_CODE__EXACT differs: it is skipped when blank.
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }

                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }

                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                // A null or empty list adds no predicate, so IDs are left unrestricted rather than
                // matching nothing.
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

                if (!string.IsNullOrWhiteSpace(this.FORM_TYPE_CODE__EXACT))
                {
                    listExpression.Add(o => this.FORM_TYPE_CODE__EXACT == o.FORM_TYPE_CODE);
                }

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // Normalises KEY_WORD on the filter object itself. Each searched column is
                    // also lowered, so matching ignores case, and a row passes when any one of the
                    // five columns contains the word.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    listExpression.Add(o =>
                         o.CREATOR.ToLower().Contains(KEY_WORD) ||
                         o.MODIFIER.ToLower().Contains(KEY_WORD) ||
                         o.FORM_TYPE_CODE.ToLower().Contains(KEY_WORD) ||
                         o.FORM_TYPE_NAME.ToLower().Contains(KEY_WORD) ||
                         o.DESCRIPTION.ToLower().Contains(KEY_WORD)
                    );

                }
                #endregion

                // This is reached only when every applicable predicate was added without throwing.
                result.listVSarFormExpression.AddRange(listExpression);
                // Ordering comes from OrderProcess, which resolves the raw ORDER_FIELD against
                // V_SAR_FORM and the raw ORDER_DIRECTION, rather than copying them through.
                result.OrderField = this.OrderProcess.GetOrderField<V_SAR_FORM>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                //Nếu lỗi ờ phần query -> ko trả ra dữ liệu nào
                result.listVSarFormExpression.Clear();
                result.listVSarFormExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            // The result is returned after a failure too, so callers get a query that yields no
            // rows instead of an exception.
            return result;
        }
    }
}
