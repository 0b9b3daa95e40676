/*
 * Loads one SAR_REPORT_STT by ID through the DAO, turning any exception into a null result with
 * param.HasException set.
 */
using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarReportStt.Get.Ev
{
    class SarReportSttGetEvBehaviorById : BeanObjectBase, ISarReportSttGetEv
    {
        private long id;

        internal SarReportSttGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR.EFMODEL.DataModels.SAR_REPORT_STT ISarReportSttGetEv.Run()
        {
            try
            {
                // A fresh, unset filter supplies the search object, so only the ID narrows this
                // lookup.
                return DAOWorker.SarReportSttDAO.GetById(this.id, new SarReportSttFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
