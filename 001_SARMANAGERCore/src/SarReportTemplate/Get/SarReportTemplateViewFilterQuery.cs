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
                if (this.ID.HasValue)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.ID == this.ID.Value;
                    listExpression.Add(expression);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.IS_ACTIVE == this.IS_ACTIVE.Value;
                    listExpression.Add(expression);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value;
                    listExpression.Add(expression);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value;
                    listExpression.Add(expression);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value;
                    listExpression.Add(expression);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value;
                    listExpression.Add(expression);
                }
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.CREATOR == this.CREATOR;
                    listExpression.Add(expression);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.MODIFIER == this.MODIFIER;
                    listExpression.Add(expression);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.GROUP_CODE == this.GROUP_CODE;
                    listExpression.Add(expression);
                }
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => this.IDs.Contains(o.ID);
                    listExpression.Add(expression);
                }
                if (!String.IsNullOrEmpty(this.REPORT_TEMPLATE_CODE))
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.REPORT_TEMPLATE_CODE == this.REPORT_TEMPLATE_CODE;
                    listExpression.Add(expression);
                }
                if (!String.IsNullOrEmpty(this.REPORT_TYPE_CODE))
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.REPORT_TYPE_CODE == this.REPORT_TYPE_CODE;
                    listExpression.Add(expression);
                }

                if (this.REPORT_TYPE_ID.HasValue)
                {
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.REPORT_TYPE_ID == this.REPORT_TYPE_ID.Value;
                    listExpression.Add(expression);
                }

                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.CREATOR.ToLower().Contains(this.KEY_WORD) ||o.MODIFIER.ToLower().Contains(this.KEY_WORD) ||o.EXTENSION_RECEIVE.ToLower().Contains(this.KEY_WORD) ||o.TUTORIAL.ToLower().Contains(this.KEY_WORD) ||
                    o.REPORT_TYPE_CODE.ToLower().Contains(this.KEY_WORD) ||o.REPORT_TYPE_NAME.ToLower().Contains(this.KEY_WORD) ||o.REPORT_TEMPLATE_CODE.ToLower().Contains(this.KEY_WORD) ||o.REPORT_TEMPLATE_NAME.ToLower().Contains(this.KEY_WORD);
                    listExpression.Add(expression);
                }
                result.listVSarReportTemplateExpression.AddRange(listExpression);
                result.OrderField = OrderProcess.GetOrderField<V_SAR_REPORT_TEMPLATE>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.listVSarReportTemplateExpression.Clear();
                System.Linq.Expressions.Expression<Func<V_SAR_REPORT_TEMPLATE, bool>> expression = o => o.ID == NEGATIVE_ID;
                result.listVSarReportTemplateExpression.Add(expression);
            }
            return result;
        }
    }
}
