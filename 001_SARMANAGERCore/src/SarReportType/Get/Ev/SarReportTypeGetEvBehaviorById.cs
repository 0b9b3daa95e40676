/*
 * Reads one report type by its id through the DAO, passing the query options of a freshly built
 * filter query.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarReportType.Get.Ev
{
    class SarReportTypeGetEvBehaviorById : BeanObjectBase, ISarReportTypeGetEv
    {
        private long id;

        internal SarReportTypeGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR_REPORT_TYPE ISarReportTypeGetEv.Run()
        {
            try
            {
                return DAOWorker.SarReportTypeDAO.GetById(this.id, new SarReportTypeFilterQuery().Query());
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // The flag lets callers tell a failed read apart from a plain null result.
                param.HasException = true;
                return null;
            }
        }
    }
}
