/*
 * Creates a single SAR_FORM: Run validates it first and calls the form DAO's Create only if
 * validation passed, since && stops at the first false. Failures are recorded on the CommonParam
 * passed in. A thrown exception is logged, sets HasException and returns false.
 */
using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Create
{
    class SarFormCreateBehaviorEv : BeanObjectBase, ISarFormCreate
    {
        private SAR.EFMODEL.DataModels.SAR_FORM entity;

        internal SarFormCreateBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_FORM data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarFormCreate.Run()
        {
            bool result = false;
            try
            {
                result = SAR.MANAGER.Core.Check.SarFormCheckVerifyValidData.Verify(param, this.entity) && DAOWorker.SarFormDAO.Create(this.entity);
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
