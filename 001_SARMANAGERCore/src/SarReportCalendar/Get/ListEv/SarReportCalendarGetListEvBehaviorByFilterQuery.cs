/*
 * Fetches SAR_REPORT_CALENDAR rows by building a search object from the stored filter and passing
 * it, with the shared CommonParam, to the DAO.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarReportCalendar.Get.ListEv
{
    internal class SarReportCalendarGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarReportCalendarGetListEv
    {
        private SarReportCalendarFilterQuery filterQuery;
        internal SarReportCalendarGetListEvBehaviorByFilterQuery(CommonParam param, SarReportCalendarFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        System.Collections.Generic.List<SAR_REPORT_CALENDAR> ISarReportCalendarGetListEv.Run()
        {
            try
            {
                // Query() runs at call time, so later changes to the filter are seen; a null
                // filter throws into the catch.
                return DAOWorker.SarReportCalendarDAO.Get(filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // Errors surface as param.HasException plus a null list, not as an exception.
                param.HasException = true;
                return null;
            }
        }
    }
}
