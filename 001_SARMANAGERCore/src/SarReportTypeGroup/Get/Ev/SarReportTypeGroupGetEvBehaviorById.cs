/*
 * Reads one report type group by its id through the DAO, passing the query options of a newly
 * created group filter query.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarReportTypeGroup.Get.Ev
{
    class SarReportTypeGroupGetEvBehaviorById : BeanObjectBase, ISarReportTypeGroupGetEv
    {
        private long id;

        internal SarReportTypeGroupGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR_REPORT_TYPE_GROUP ISarReportTypeGroupGetEv.Run()
        {
            try
            {
                return DAOWorker.SarReportTypeGroupDAO.GetById(this.id, new SarReportTypeGroupFilterQuery().Query());
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // Null is returned on any exception, so the HasException flag is what separates a
                // failed read from a plain null result.
                param.HasException = true;
                return null;
            }
        }
    }
}
