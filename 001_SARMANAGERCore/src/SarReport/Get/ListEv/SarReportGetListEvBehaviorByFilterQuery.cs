/*
 * Fetches SAR_REPORT entities by turning the stored filter into a query and passing it to the DAO
 * with the shared CommonParam. Any exception is logged and recorded on that param instead of being
 * thrown.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System;
using System.Collections.Generic;
using Inventec.Common.Logging;

namespace SAR.MANAGER.Core.SarReport.Get.ListEv
{
    partial class SarReportGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarReportGetListEv
    {
        private SarReportFilterQuery filterQuery;
        internal SarReportGetListEvBehaviorByFilterQuery(CommonParam param, SarReportFilterQuery filter) : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR.EFMODEL.DataModels.SAR_REPORT> ISarReportGetListEv.Run()
        {
            try
            {
                return DAOWorker.SarReportDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // Failure returns null with param.HasException set, so callers should check the
                // flag rather than the return alone.
                return null;
            }
        }
    }
}
