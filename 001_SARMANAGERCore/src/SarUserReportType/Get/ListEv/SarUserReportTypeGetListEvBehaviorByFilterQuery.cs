/*
 * Reads the SAR_USER_REPORT_TYPE rows that match a filter. The filter builds the query, and the
 * DAO runs it together with param. If any exception occurs, it is logged, param.HasException is
 * set, and null is returned in place of a list.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarUserReportType.Get.ListEv
{
    class SarUserReportTypeGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarUserReportTypeGetListEv
    {
        /// <summary>
        /// Set once by the constructor and used by every Run call.
        /// </summary>
        private SarUserReportTypeFilterQuery filterQuery;

        internal SarUserReportTypeGetListEvBehaviorByFilterQuery(CommonParam param, SarUserReportTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_USER_REPORT_TYPE> ISarUserReportTypeGetListEv.Run()
        {
            try
            {
                return DAOWorker.SarUserReportTypeDAO.Get(this.filterQuery.Query(), param);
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
