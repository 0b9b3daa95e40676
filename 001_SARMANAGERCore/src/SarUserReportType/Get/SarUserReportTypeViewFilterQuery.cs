/*
 * Builds LINQ predicates over V_SAR_USER_REPORT_TYPE from the filter's populated properties and
 * returns them with ordering settings in a SarUserReportTypeSO. The constructor creates the
 * predicate list and order processor. Query appends one predicate per set criterion, copies the
 * list into the result, then resolves the order field and direction. If anything throws, the error
 * is logged, not rethrown, and the result keeps only a single ID == NEGATIVE_ID predicate.
 */
using Inventec.Common.Logging;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SAR.MANAGER.Core.SarUserReportType.Get
{
    public class SarUserReportTypeViewFilterQuery : SarUserReportTypeViewFilter
    {
        /// <summary>
        /// Query appends to this field without clearing it, so calling Query twice on one instance
        /// adds each predicate a second time.
        /// </summary>
        internal List<Expression<Func<V_SAR_USER_REPORT_TYPE, bool>>> listExpression;
        internal Base.OrderProcessorBase OrderProcess;
        public SarUserReportTypeViewFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<V_SAR_USER_REPORT_TYPE, bool>>>();
            this.OrderProcess = new Base.OrderProcessorBase();
        }

        internal SarUserReportTypeSO Query()
        {
            SarUserReportTypeSO result = new SarUserReportTypeSO();
            try
            {
                // Unset nullable criteria add nothing, so they place no restriction on the rows.
                if (this.ID.HasValue) listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue) listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
              
                // FROM and TO bounds are inclusive, while __GREATER and __LESS are exclusive. For
                // example, FROM = 5 with TO__LESS = 10 keeps values v where 5 <= v < 10.
                if (this.CREATE_TIME_FROM.HasValue) listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER.HasValue) listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO.HasValue) listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS.HasValue) listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                if (this.MODIFY_TIME_FROM.HasValue) listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER.HasValue) listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO.HasValue) listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS.HasValue) listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
              
                // Null or empty strings are skipped rather than matching empty values.
                if  (!string.IsNullOrEmpty(this.CREATOR))listExpression.Add(o => o.CREATOR == this.CREATOR);
                if  (!string.IsNullOrEmpty(this.MODIFIER))listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if  (!string.IsNullOrEmpty(this.GROUP_CODE))listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // An empty IDs list is skipped, so it does not filter anything out.
                if (this.IDs != null && this.IDs.Count>0) listExpression.Add(o => this.IDs.Contains(o.ID));
                if (this.REPORT_TYPE_ID.HasValue) listExpression.Add(o => o.REPORT_TYPE_ID == this.REPORT_TYPE_ID.Value);

              
  
                // Both sides are lowered, so the match ignores letter case.
                if (!String.IsNullOrEmpty(this.LOGINNAME)) listExpression.Add(o => o.LOGINNAME.ToLower() == LOGINNAME.ToLower());


                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The property itself is overwritten, and the lambda below reads the lowered,
                    // trimmed value.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // Keeps a row when the keyword appears as a substring of any one of these five
                    // columns.
                    listExpression.Add(o =>
                         o.CREATOR.ToLower().Contains(this.KEY_WORD)
                         || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                         || o.REPORT_TYPE_CODE.ToLower().Contains(this.KEY_WORD)
                            || o.REPORT_TYPE_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.LOGINNAME.ToLower().Contains(this.KEY_WORD)
                        );
                }

                
                    result.listVSarUserReportTypeExpression.AddRange(this.listExpression);
                    result.OrderField = this.OrderProcess.GetOrderField<V_SAR_USER_REPORT_TYPE>(this.ORDER_FIELD);
                    result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Predicates added before the failure are dropped, so the caller filters only on
                // NEGATIVE_ID.
                result.listVSarUserReportTypeExpression.Clear();
                result.listVSarUserReportTypeExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
