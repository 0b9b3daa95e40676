/*
 * Fetches SAR_PRINT records that match a filter by turning the filter into a query for the
 * SarPrint data-access worker. Errors are logged and flagged on the shared CommonParam instead of
 * being thrown.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarPrint.Get.ListEv
{
    partial class SarPrintGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarPrintGetListEv
    {
        private SarPrintFilterQuery filterQuery;
        internal SarPrintGetListEvBehaviorByFilterQuery(CommonParam param, SarPrintFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_PRINT> ISarPrintGetListEv.Run()
        {
            try
            {
                return DAOWorker.SarPrintDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // On failure, callers get null rather than an empty list, with HasException set.
                return null;
            }
        }
    }
}
