/*
 * Reads one SAR_USER_REPORT_TYPE row by its ID through the DAO. It passes a new filter query that
 * is left at its defaults. If any exception occurs, it logs it, sets param.HasException and
 * returns null, so the caller gets null instead of an exception.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarUserReportType.Get.Ev
{
    class SarUserReportTypeGetEvBehaviorById : BeanObjectBase, ISarUserReportTypeGetEv
    {
        private long id;

        internal SarUserReportTypeGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR_USER_REPORT_TYPE ISarUserReportTypeGetEv.Run()
        {
            try
            {
                return DAOWorker.SarUserReportTypeDAO.GetById(this.id, new SarUserReportTypeFilterQuery().Query());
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
