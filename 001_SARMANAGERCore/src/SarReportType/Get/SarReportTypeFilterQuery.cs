/*
 * Converts report type filter fields into LINQ expressions and ordering for the DAO staging
 * object. Query adds one expression for each filter field that is set, then maps the order field
 * and direction through OrderProcessorBase.
 */
using System;
using System.Collections.Generic;
using Inventec.Common.Logging;
using SAR.Filter;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarReportType.Get
{
    public class SarReportTypeFilterQuery : SarReportTypeFilter
    {
        internal List<System.Linq.Expressions.Expression<Func<SAR_REPORT_TYPE, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;
        public SarReportTypeFilterQuery()
            : base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<SAR_REPORT_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal SarReportTypeSO Query()
        {
            SarReportTypeSO result = new SarReportTypeSO();
            try
            {
                // Example: with ID = 5, IDs = [1, 2] and IS_ACTIVE unset, two expressions are
                // added, ID == 5 and IDs containing the row ID. The lambdas capture this, so they
                // read the field values when evaluated, not when added.
                if (this.ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                if (this.IDs != null && this.IDs.Count > 0)
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                // listExpression is a field, so calling Query twice on one instance appends the
                // same conditions again.
                result.listSarReportTypeExpression.AddRange(listExpression);
                result.OrderField = OrderProcess.GetOrderField<SAR_REPORT_TYPE>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // After a failure the partial list is discarded and replaced by a single condition
                // on FilterBase.NEGATIVE_ID.
                result.listSarReportTypeExpression.Clear();
                result.listSarReportTypeExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
