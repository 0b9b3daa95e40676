/*
 * Saves changes to one report status row, but only after three checks pass in order. The entity
 * must be valid, the stored row with this ID must pass the unlock check, and REPORT_STT_CODE is
 * checked together with this ID. The checks short-circuit, so the first failure stops the rest.
 * The DAO update then runs only when all three pass. A failed check returns false without setting
 * HasException.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportStt.Update
{
    /// <summary>
    /// ci core: chi tiet core
    /// </summary>
    class SarReportSttUpdateBehaviorEv : BeanObjectBase, ISarReportSttUpdate
    {
        SAR.EFMODEL.DataModels.SAR_REPORT_STT entity;

        internal SarReportSttUpdateBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_REPORT_STT data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarReportSttUpdate.Run()
        {
            bool result = false;
            try
            {
                // Check runs first, and the && keeps the DAO update from running when any check
                // fails.
                result = this.Check() && DAOWorker.SarReportSttDAO.Update(this.entity);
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
                result = result && SAR.MANAGER.Core.Check.SarReportSttCheckVerifyValidData.Verify(param, entity);
                // Later checks run only while result is still true, so a lock lookup is skipped
                // for invalid data.
                result = result && SAR.MANAGER.Core.Check.SarReportSttCheckVerifyIsUnlock.Verify(param, entity.ID);
                // The row's own ID is passed along with the code, where the template create passes
                // null for this argument.
                result = result && SAR.MANAGER.Core.Check.SarReportSttCheckVerifyExistsCode.Verify(param, entity.REPORT_STT_CODE, entity.ID);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }
    }
}
