/*
 * Updates one SAR_FORM after two checks. First its data must pass SarFormCheckVerifyValidData.
 * Then the stored row with the same ID must pass SarFormCheckVerifyIsUnlock, which fills current
 * through its ref argument. Only then is the caller's entity written with the DAO.
 */
using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Update
{
    class SarFormUpdateBehaviorEv : BeanObjectBase, ISarFormUpdate
    {
        private SAR.EFMODEL.DataModels.SAR_FORM entity;
        private SAR.EFMODEL.DataModels.SAR_FORM current; 

        internal SarFormUpdateBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_FORM data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarFormUpdate.Run()
        {
            bool result = false;
            try
            {
                // Check runs first and && stops early, so a failed check means the DAO is never
                // called.
                result = this.Check() && DAOWorker.SarFormDAO.Update(this.entity);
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
                result = result && SAR.MANAGER.Core.Check.SarFormCheckVerifyValidData.Verify(param, this.entity);
                // This runs only when the data check passed, so an invalid entity is never looked
                // up in the store.
                result = result && SAR.MANAGER.Core.Check.SarFormCheckVerifyIsUnlock.Verify(param, this.entity.ID, ref this.current);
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
