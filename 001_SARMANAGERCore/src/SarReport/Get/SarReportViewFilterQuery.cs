/*
 * Builds, from whichever filter properties are set, a list of predicate expressions over
 * V_SAR_REPORT and returns them in a SarReportSO along with a resolved sort field and direction.
 * Query checks each optional criterion and adds a lambda only when that value is present. It then
 * adds login-based visibility, the FilterMode restriction, a keyword search and status criteria.
 * Predicates build up in listExpression, which lives as long as the instance and is not cleared by
 * Query. If any step throws, the collected predicates are replaced by a single ID == NEGATIVE_ID
 * predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using SAR.DAO.Base;
using SAR.DAO.StagingObject;
using Inventec.Common.Logging;
using SAR.Filter;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;
using SAR.DAO;
using SAR.MANAGER.Base;
using Inventec.Token.ResourceSystem;

namespace SAR.MANAGER.Core.SarReport.Get
{
    public class SarReportViewFilterQuery : SarReportViewFilter
    {
        /// <summary>
        /// Holds the predicates that Query builds before they are copied into the result. The
        /// lambdas capture this filter object, so they read its properties when they are evaluated,
        /// not when they are added.
        /// </summary>
        internal List<Expression<Func<V_SAR_REPORT, bool>>> listExpression;
        /// <summary>
        /// Turns the ORDER_FIELD and ORDER_DIRECTION values into the result's sort settings at the
        /// end of Query.
        /// </summary>
        internal OrderProcessorBase OrderProcess;
        public SarReportViewFilterQuery()
            : base()
        {
            listExpression = new List<Expression<Func<V_SAR_REPORT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal SarReportSO Query()
        {
            SarReportSO result = new SarReportSO();
            try
            {
                // A null or empty value skips its criterion, so a filter with nothing set adds no
                // predicate in this part of Query.
                if (this.ID != null)
                {
                    listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE != null)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE);
                }

                // Both time bounds are inclusive, and either one can be set alone to give an
                // open-ended range.
                if (base.CREATE_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (base.CREATE_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }

                if (base.MODIFY_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (base.MODIFY_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }

                if (!string.IsNullOrEmpty(CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!string.IsNullOrEmpty(MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }

                if (!string.IsNullOrEmpty(GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                // An empty IDs list counts as unset, so it does not mean "match nothing".
                if (IDs != null && IDs.Count > 0)
                {
                    listExpression.Add(o => IDs.Contains(o.ID));
                }

                // The login is read outside the exclude check because the FilterMode switch below
                // also uses it when the visibility check is skipped.
                string loginName = ResourceTokenManager.GetLoginName();
                //JSON_READER là danh sách JSON các tên đăng nhập: khớp cả dấu nháy để tên này không khớp với một tên dài hơn
                string quotedLoginName = "\"" + loginName + "\"";

                // Unless excluded, a report is kept only if the user created it, it is public
                // (IS_PUBLIC == 1) or JSON_READER lists the user.
                if (this.IS_EXCLUDE_FILTER_BY_LOGINNAME == null || this.IS_EXCLUDE_FILTER_BY_LOGINNAME == false)
                {
                    // A blank login does not skip the visibility predicate below; both predicates
                    // are added.
                    if (string.IsNullOrWhiteSpace(loginName))
                    {
                        LogSystem.Debug("Khong lay duoc thong tin loginName." + LogUtil.TraceData(LogUtil.GetMemberName(() => loginName), loginName));
                        //để ma tra về cây rỗng
                        listExpression.Add(o => o.ID == NEGATIVE_ID);
                    }
                    //Nếu là báo cáo giới hạn quyền người tạo và các người dùng này tạo hiện trên danh sách
                    listExpression.Add(o => o.CREATOR == loginName || o.IS_PUBLIC == 1 || o.JSON_READER.Contains(quotedLoginName));
                }

                // This applies whatever the exclude flag says. OWN keeps only the user's own
                // reports, PUBLIC keeps public reports or those the user may read, and ALL or any
                // other value adds nothing.
                switch (base.FilterMode)
                {
                    case SarReportViewFilter.FilterModeEnum.OWN:
                        listExpression.Add(o => o.CREATOR == loginName);
                        break;
                    case SarReportViewFilter.FilterModeEnum.PUBLIC:
                        listExpression.Add(o => o.IS_PUBLIC == 1 || o.JSON_READER.Contains(quotedLoginName));
                        break;
                    case SarReportViewFilter.FilterModeEnum.ALL:

                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(KEY_WORD))
                {
                    // KEY_WORD is changed in place, so the property keeps this form after Query.
                    // For example, " Abc " becomes "abc" and matches a REPORT_NAME of "XABCY",
                    // because each column is lowercased too.
                    KEY_WORD = KEY_WORD.ToLower().Trim();

                    listExpression.Add(report =>
                        report.CREATOR.ToLower().Contains(KEY_WORD) ||
                        report.MODIFIER.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_CODE.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_NAME.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_STT_CODE.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_STT_NAME.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_TEMPLATE_CODE.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_TEMPLATE_NAME.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_TYPE_CODE.ToLower().Contains(KEY_WORD) ||
                        report.REPORT_TYPE_NAME.ToLower().Contains(KEY_WORD)
                        );
                }

                if (this.REPORT_STT_ID.HasValue)
                {
                    listExpression.Add(o => o.REPORT_STT_ID == this.REPORT_STT_ID.Value);
                }

                // As with IDs, an empty list is treated as unset.
                if (REPORT_STT_IDs != null && REPORT_STT_IDs.Count > 0)
                {
                    listExpression.Add(o => REPORT_STT_IDs.Contains(o.REPORT_STT_ID));
                }
                if (this.IS_REFERENCE_TESTING.HasValue)
                {
                    listExpression.Add(o => o.IS_REFERENCE_TESTING == this.IS_REFERENCE_TESTING);
                }
                // The predicates are copied only after every criterion has been added, so the
                // result sees the full list.
                result.listVSarReportExpression.AddRange(listExpression);

                // The sort values are resolved last; an exception raised earlier leaves them unset
                // in the returned object.
                result.OrderField = OrderProcess.GetOrderField<V_SAR_REPORT>(base.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(base.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates already added, so the NEGATIVE_ID predicate
                // is the only one left.
                result.listVSarReportExpression.Clear();
                result.listVSarReportExpression.Add(o => o.ID == NEGATIVE_ID);
            }

            return result;
        }
    }
}
