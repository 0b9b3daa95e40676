/*
 * Builds a staging object for querying SAR_FORM_DATA rows from the filter fields inherited from
 * SarFormDataFilter. Query adds one lambda predicate to listExpression for each field that is set.
 * It then copies those predicates into the staging object and resolves the sort field and
 * direction through OrderProcess. The lambdas capture this filter instance, so they read its
 * properties when they are evaluated, not when they are added. If building fails, the exception is
 * logged and the predicates are replaced by a single match on NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAR.DAO;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using SAR.DAO.StagingObject;
using SAR.LibraryMessage;
using Inventec.Common.Logging;

namespace SAR.MANAGER.Core.SarFormData.Get
{
    public class SarFormDataFilterQuery : SarFormDataFilter
    {
        /// <summary>
        /// Created once in the constructor and never cleared on success, so each Query call on the
        /// same instance appends to what earlier calls added.
        /// </summary>
        internal List<System.Linq.Expressions.Expression<Func<SAR_FORM_DATA, bool>>> listExpression;
        internal Base.OrderProcessorBase OrderProcess;
        public SarFormDataFilterQuery()
            : base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<SAR_FORM_DATA, bool>>>();
            this.OrderProcess = new Base.OrderProcessorBase();
        }

        internal DAO.StagingObject.SarFormDataSO Query()
        {
            DAO.StagingObject.SarFormDataSO result = new DAO.StagingObject.SarFormDataSO();
            try
            {
                #region Equal
                // A field without a value adds no predicate, so a filter with nothing set produces
                // an empty expression list.
                if (this.ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                // The FROM bound is inclusive and FROM__GREATER is exclusive; if both are set,
                // both predicates are added, e.g. FROM=5 and FROM__GREATER=5 together admit only
                // CREATE_TIME above 5.
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }

                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }

                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }

                // An empty string is treated like null and adds no predicate, so rows cannot be
                // filtered on an empty CREATOR this way.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }

                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }

                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                #endregion

                #region IN
                // An empty IDs list is skipped rather than matching nothing, so it does not
                // restrict the result.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.FORM_ID.HasValue)
                {
                    this.listExpression.Add(o => o.FORM_ID == this.FORM_ID.Value);
                }

                if (this.FORM_IDs != null && this.FORM_IDs.Count > 0)
                {
                    this.listExpression.Add(o => this.FORM_IDs.Contains(o.FORM_ID));
                }

                #endregion

                #region Like
                if (!string.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The normalized keyword is written back to the property, so " Abc " becomes
                    // "abc" on the filter itself.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // Case-insensitive substring match: a row passes if any one of the four
                    // columns contains the keyword.
                    this.listExpression.Add(o => (o.CREATOR).ToLower().Contains(this.KEY_WORD)
                        || (o.MODIFIER).ToLower().Contains(this.KEY_WORD)
                        || (o.VALUE).ToLower().Contains(this.KEY_WORD)
                        || (o.KEY).ToLower().Contains(this.KEY_WORD)
                        );
                }
                #endregion

                result.listSarFormDataExpression.AddRange(this.listExpression);
                // ORDER_FIELD and ORDER_DIRECTION are translated by OrderProcess rather than
                // copied as given.
                result.OrderField = OrderProcess.GetOrderField<SAR_FORM_DATA>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Any predicates added before the failure are dropped. The NEGATIVE_ID match is
                // added in their place, so the caller never gets a partial predicate list.
                result.listSarFormDataExpression.Clear();
                result.listSarFormDataExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
