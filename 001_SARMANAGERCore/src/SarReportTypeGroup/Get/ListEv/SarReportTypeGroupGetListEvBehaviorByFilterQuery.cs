/*
 * Reads the report type groups matching a filter query: Query builds the staging object, and the
 * DAO receives it together with param.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportTypeGroup.Get.ListEv
{
    class SarReportTypeGroupGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarReportTypeGroupGetListEv
    {
        private SarReportTypeGroupFilterQuery filterQuery;

        internal SarReportTypeGroupGetListEvBehaviorByFilterQuery(CommonParam param, SarReportTypeGroupFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_REPORT_TYPE_GROUP> ISarReportTypeGroupGetListEv.Run()
        {
            try
            {
                return DAOWorker.SarReportTypeGroupDAO.Get(this.filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // Any exception gives the caller null rather than an empty list, with
                // param.HasException set so the failure can be detected.
                param.HasException = true;
                return null;
            }
        }
    }
}
