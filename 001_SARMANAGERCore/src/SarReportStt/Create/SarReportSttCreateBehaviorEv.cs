/*
 * Creates a SAR_REPORT_STT record only after it passes the data and code checks, and returns
 * whether the insert succeeded.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportStt.Create
{
    class SarReportSttCreateBehaviorEv : BeanObjectBase, ISarReportSttCreate
    {
        SAR.EFMODEL.DataModels.SAR_REPORT_STT entity;

        internal SarReportSttCreateBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_REPORT_STT data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarReportSttCreate.Run()
        {
            bool result = false;
            try
            {
                // Short-circuit: DAO Create runs only when Check returns true, so a rejected
                // record never reaches the database.
                result = this.Check() && DAOWorker.SarReportSttDAO.Create(this.entity);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A failed verify returns false without setting HasException, while an exception sets it,
        /// which lets callers tell a rejected record from an error.
        /// </summary>
        private bool Check()
        {
            bool result = true;
            try
            {
                result = result && SAR.MANAGER.Core.Check.SarReportSttCheckVerifyValidData.Verify(param, entity);
                // Skipped when the data check already failed, so the code lookup runs only on data
                // that passed validation.
                result = result && SAR.MANAGER.Core.Check.SarReportSttCheckVerifyExistsCode.Verify(param, entity.REPORT_STT_CODE, null);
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
