/*
 * Reads V_SAR_USER_REPORT_TYPE rows. The view filter builds the query, and the DAO's GetView runs
 * it together with param. If any exception occurs, it is logged, param.HasException is set, and
 * null is returned, so a failure looks different from a list.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarUserReportType.Get.ListV
{
    class SarUserReportTypeGetListVBehaviorByViewFilterQuery : BeanObjectBase, ISarUserReportTypeGetListV
    {
        private SarUserReportTypeViewFilterQuery filterQuery;

        internal SarUserReportTypeGetListVBehaviorByViewFilterQuery(CommonParam param, SarUserReportTypeViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<V_SAR_USER_REPORT_TYPE> ISarUserReportTypeGetListV.Run()
        {
            try
            {
                return DAOWorker.SarUserReportTypeDAO.GetView(this.filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
