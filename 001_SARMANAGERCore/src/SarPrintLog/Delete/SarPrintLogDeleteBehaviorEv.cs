/*
 * Deletes one print-log row. SarPrintLogCheckVerifyIsUnlock first confirms that the stored row
 * with the entity's ID is unlocked. Only then is the row passed to the DAO's Truncate.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarPrintLog.Delete
{
    class SarPrintLogDeleteBehaviorEv : BeanObjectBase, ISarPrintLogDelete
    {
        private SAR.EFMODEL.DataModels.SAR_PRINT_LOG entity;

        internal SarPrintLogDeleteBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_PRINT_LOG data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarPrintLogDelete.Run()
        {
            bool result = false;
            try
            {
                // Check runs first and && stops early, so a failed check means Truncate is never
                // called. Any exception is logged, sets param.HasException and returns false.
                result = this.Check() && DAOWorker.SarPrintLogDAO.Truncate(this.entity);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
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
                // The entity field is passed by ref, so the verifier can replace it. Truncate then
                // receives whatever object the field holds afterwards.
                result = result && SAR.MANAGER.Core.Check.SarPrintLogCheckVerifyIsUnlock.Verify(param, entity.ID, ref this.entity);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }
    }
}
