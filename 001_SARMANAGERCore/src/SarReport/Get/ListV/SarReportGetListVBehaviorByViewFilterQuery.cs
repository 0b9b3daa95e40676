/*
 * Fetches V_SAR_REPORT view rows by building a query from the stored view filter and passing it to
 * the DAO's GetView with the shared CommonParam. Exceptions are logged and flagged on that param
 * rather than propagated.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System;
using System.Collections.Generic;
using Inventec.Common.Logging;

namespace SAR.MANAGER.Core.SarReport.Get.ListV
{
    partial class SarReportGetListVBehaviorByViewFilterQuery : BeanObjectBase, ISarReportGetListV
    {
        private SarReportViewFilterQuery filterQuery;
        internal SarReportGetListVBehaviorByViewFilterQuery(CommonParam param, SarReportViewFilterQuery filter) : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR.EFMODEL.DataModels.V_SAR_REPORT> ISarReportGetListV.Run()
        {
            try
            {
                return DAOWorker.SarReportDAO.GetView(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // Null with HasException set signals failure to the caller, matching the entity
                // list behavior.
                return null;
            }
        }
    }
}
