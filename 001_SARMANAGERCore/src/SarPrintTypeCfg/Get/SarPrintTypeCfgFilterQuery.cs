/*
 * Turns the optional filter properties of this query into a list of predicate expressions over
 * SAR_PRINT_TYPE_CFG rows. It packs that list, with the resolved sort field and direction, into a
 * SarPrintTypeCfgSO. Each property that is set adds one predicate and unset properties add none,
 * so an empty filter yields an empty list. The constructor must run first so that the list and the
 * order processor exist before Query is called.
 */
using SAR.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using SAR.MANAGER.Base;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;

namespace SAR.MANAGER.Core.SarPrintTypeCfg.Get
{
    public class SarPrintTypeCfgFilterQuery : SarPrintTypeCfgFilter
    {
        /// <summary>
        /// Query appends to this list without clearing it, so calling Query twice on one instance
        /// adds every predicate twice.
        /// </summary>
        internal List<System.Linq.Expressions.Expression<Func<SAR_PRINT_TYPE_CFG, bool>>> listExpression;
        internal OrderProcessorBase OrderProcess;
         public SarPrintTypeCfgFilterQuery()
            : base()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<SAR_PRINT_TYPE_CFG, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Returns a new staging object on every call; only listExpression carries over between
        /// calls.
        /// </summary>
        internal SarPrintTypeCfgSO Query()
        {
            SarPrintTypeCfgSO result = new SarPrintTypeCfgSO();
            try
            {
                // Each lambda captures this rather than copying the value, so the comparison uses
                // whatever the property holds when the expression is evaluated, not its value when
                // Query ran.
                if (this.ID.HasValue)
					this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
					this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // Each bound has an inclusive and an exclusive form; setting both CREATE_TIME_FROM
                // and CREATE_TIME_FROM__GREATER adds both predicates.
                if (this.CREATE_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
				// These checks skip only null or empty strings, so a CREATOR of " " still adds a
				// predicate, unlike the __EXACT fields below, which also skip whitespace-only
				// values.
				if (!string.IsNullOrEmpty(this.CREATOR))
					this.listExpression.Add(o => o.CREATOR == this.CREATOR);
				if (!string.IsNullOrEmpty(this.MODIFIER))
					this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
				if (!string.IsNullOrEmpty(this.GROUP_CODE))
					this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
				// A null or empty IDs list adds no predicate, so it leaves the ID unrestricted
				// rather than matching nothing.
				if (this.IDs != null && this.IDs.Count > 0)
					this.listExpression.Add(o => this.IDs.Contains(o.ID));
                if (!string.IsNullOrWhiteSpace(this.APP_CODE__EXACT))
                    this.listExpression.Add(o => o.APP_CODE == this.APP_CODE__EXACT);
                if (!string.IsNullOrWhiteSpace(this.BRANCH_CODE__EXACT))
                    this.listExpression.Add(o => o.BRANCH_CODE == this.BRANCH_CODE__EXACT);
                if (!string.IsNullOrWhiteSpace(this.CONTROL_CODE__EXACT))
                    this.listExpression.Add(o => o.CONTROL_CODE == this.CONTROL_CODE__EXACT);
                if (!string.IsNullOrWhiteSpace(this.MODULE_LINK__EXACT))
                    this.listExpression.Add(o => o.MODULE_LINK == this.MODULE_LINK__EXACT);
                if (this.PRINT_TYPE_ID.HasValue)
					this.listExpression.Add(o => o.PRINT_TYPE_ID == this.PRINT_TYPE_ID.Value);
                if (this.PRINT_TYPE_IDs != null && this.PRINT_TYPE_IDs.Count > 0)
					this.listExpression.Add(o => this.PRINT_TYPE_IDs.Contains(o.PRINT_TYPE_ID));
                if (!string.IsNullOrWhiteSpace(this.CONTROL_PATH__EXACT))
                    this.listExpression.Add(o => o.CONTROL_PATH == this.CONTROL_PATH__EXACT);
                result.listSarPrintTypeCfgExpression.AddRange(this.listExpression);
                result.OrderField = OrderProcess.GetOrderField<SAR_PRINT_TYPE_CFG>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // Any exception while building discards the predicates added so far, so a partly
                // built list is never returned.
                LogSystem.Error(ex);
                result.listSarPrintTypeCfgExpression.Clear();
                result.listSarPrintTypeCfgExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID); //query ko ra gia tri gi ca
            }
            return result;
        }
    }
}
