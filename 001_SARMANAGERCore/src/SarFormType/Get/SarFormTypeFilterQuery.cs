/*
 * Turns a SarFormTypeFilter's set properties into LINQ predicates over SAR_FORM_TYPE. It packs
 * them, with the requested sort field and direction, into a SarFormTypeSO for a data-access layer
 * to apply. The constructor prepares the predicate list and the order helper, and Query appends
 * one predicate per filter value that is set. The lambdas capture this, so each compares against
 * the filter property as read when the predicate is evaluated. If anything throws, the error is
 * logged and the result carries only a predicate matching ID to FilterBase.NEGATIVE_ID.
 */
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using SAR.MANAGER.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SAR.DAO.StagingObject;

namespace SAR.MANAGER.Core.SarFormType.Get
{
    public class SarFormTypeFilterQuery : SarFormTypeFilter
    {
        /// <summary>
        /// Query only appends to this list, and its contents are copied into the result rather than
        /// the list being handed over.
        /// </summary>
        internal List<Expression<Func<SAR_FORM_TYPE, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;
        public SarFormTypeFilterQuery()
            : base()
        {
            listExpression = new List<Expression<Func<SAR_FORM_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal SarFormTypeSO Query()
        {
            SarFormTypeSO resultData = new SarFormTypeSO();
            try
            {
                if (ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);

                if (IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);

                // Each time bound adds its own predicate. The plain FROM and TO bounds are
                // inclusive and the __GREATER and __LESS forms are exclusive, so setting both
                // kinds on one side yields two predicates.
                if (this.CREATE_TIME_FROM.HasValue)
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);

                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);

                if (this.CREATE_TIME_TO.HasValue)
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);

                if (this.CREATE_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);

                if (this.MODIFY_TIME_FROM.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);

                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);

                if (this.MODIFY_TIME_TO.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);

                if (this.MODIFY_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);


                // A null or empty string adds no predicate, and a set value must match exactly.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    listExpression.Add(o => o.CREATOR == this.CREATOR);

                if (!String.IsNullOrEmpty(this.MODIFIER))
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);

                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);

                // An empty IDs list is treated like null and adds no predicate.
                if (IDs != null && IDs.Count> 0)
                    listExpression.Add(o => this.IDs.Contains(o.ID));

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The property itself is overwritten, so " Abc " becomes "abc" on the filter
                    // object, and the lowercased Contains checks below compare against that
                    // normalized value.
                    KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    listExpression.Add(o =>
                         (o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                         || o.FORM_TYPE_CODE.ToLower().Contains(this.KEY_WORD)
                         || o.FORM_TYPE_NAME.ToLower().Contains(this.KEY_WORD))
                         );
                }
                
                

                // This is checked with IsNullOrWhiteSpace, unlike the other string filters, so a
                // whitespace-only exact code is ignored.
                if (!string.IsNullOrWhiteSpace(this.FORM_TYPE_CODE__EXACT))
                    listExpression.Add(o => o.FORM_TYPE_CODE == this.FORM_TYPE_CODE__EXACT);

                resultData.listSarFormTypeExpression.AddRange(listExpression);
                // The order field and direction are resolved from the raw request strings by
                // OrderProcessorBase.
                resultData.OrderField = OrderProcess.GetOrderField<SAR_FORM_TYPE>(this.ORDER_FIELD);
                resultData.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);                
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first discards any predicates already copied before the failure,
                // leaving only the NEGATIVE_ID match.
                resultData.listSarFormTypeExpression.Clear();
                resultData.listSarFormTypeExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return resultData;
        }
    }
}
