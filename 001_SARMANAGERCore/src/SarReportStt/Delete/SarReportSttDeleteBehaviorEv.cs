/*
 * Deletes a SAR_REPORT_STT record through the DAO Truncate call, but only after the record's ID
 * passes the unlock check.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportStt.Delete
{
    class SarReportSttDeleteBehaviorEv : BeanObjectBase, ISarReportSttDelete
    {
        SAR.EFMODEL.DataModels.SAR_REPORT_STT entity;

        internal SarReportSttDeleteBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_REPORT_STT data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarReportSttDelete.Run()
        {
            bool result = false;
            try
            {
                // Truncate runs only when Check returns true, so a record that fails the unlock
                // check is left in place and false is returned.
                result = this.Check() && DAOWorker.SarReportSttDAO.Truncate(this.entity);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }

        private bool Check()
        {
            bool result = true;
            try
            {
                // The check uses only entity.ID, so the other fields of the passed entity play no
                // part in this step.
                result = result && SAR.MANAGER.Core.Check.SarReportSttCheckVerifyIsUnlock.Verify(param, entity.ID);
            }
            catch (Exception ex)
            {
                // Exceptions set HasException, unlike a plain failed verify.
                LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }
    }
}
