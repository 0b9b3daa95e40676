/*
 * Deletes a form through the form DAO's Truncate, but only after Check finds the row and sees that
 * it is active. Check passes the entity field by ref, so the field holding the caller's object is
 * replaced by the row loaded from the database before Truncate runs. Only the ID is taken from the
 * caller's object. Errors are recorded on the CommonParam and make Run return false.
 */
using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Delete
{
    class SarFormDeleteBehaviorEv : BeanObjectBase, ISarFormDelete
    {
        private SAR.EFMODEL.DataModels.SAR_FORM entity;

        internal SarFormDeleteBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_FORM data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarFormDelete.Run()
        {
            bool result = false;
            try
            {
                result = this.Check() && DAOWorker.SarFormDAO.Truncate(this.entity);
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
                // entity.ID is read before the call assigns to entity, so the lookup uses the
                // caller's ID.
                result = result && SAR.MANAGER.Core.Check.SarFormCheckVerifyIsUnlock.Verify(param, entity.ID, ref this.entity);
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
