/*
 * Reads the report types that match a filter query: Query turns the filter into a staging object,
 * which is passed to the DAO together with param.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportType.Get.ListEv
{
    class SarReportTypeGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarReportTypeGetListEv
    {
        private SarReportTypeFilterQuery filterQuery;

        internal SarReportTypeGetListEvBehaviorByFilterQuery(CommonParam param, SarReportTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_REPORT_TYPE> ISarReportTypeGetListEv.Run()
        {
            try
            {
                return DAOWorker.SarReportTypeDAO.Get(this.filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // On any exception the caller gets null rather than an empty list, and
                // param.HasException is set.
                param.HasException = true;
                return null;
            }
        }
    }
}
