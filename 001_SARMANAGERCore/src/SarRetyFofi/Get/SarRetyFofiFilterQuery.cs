/*
 * Converts SAR_RETY_FOFI filter fields into LINQ expressions and ordering for the DAO staging
 * object. Query adds one expression for each field that is set, then maps the order field and
 * direction through OrderProcessorBase.
 */
using System;
using System.Collections.Generic;
using Inventec.Common.Logging;
using SAR.Filter;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarRetyFofi.Get
{
    public class SarRetyFofiFilterQuery : SarRetyFofiFilter
    {
        internal List<System.Linq.Expressions.Expression<Func<SAR_RETY_FOFI, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;
        public SarRetyFofiFilterQuery()
            : base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<SAR_RETY_FOFI, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal SarRetyFofiSO Query()
        {
            SarRetyFofiSO result = new SarRetyFofiSO();
            try
            {
                // Example: with IS_ACTIVE = 1, IDs = [4, 9] and ID unset, two expressions are
                // added. The lambdas capture this, so the field values are read when the
                // expressions are evaluated.
                if (this.ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                if (this.IDs != null && this.IDs.Count > 0)
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                // listExpression persists on the instance, so a second Query call appends the same
                // conditions again.
                result.listSarRetyFofiExpression.AddRange(listExpression);
                result.OrderField = OrderProcess.GetOrderField<SAR_RETY_FOFI>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // A failure discards any partial conditions and leaves a single condition on
                // FilterBase.NEGATIVE_ID.
                result.listSarRetyFofiExpression.Clear();
                result.listSarRetyFofiExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }
            return result;
        }
    }
}
