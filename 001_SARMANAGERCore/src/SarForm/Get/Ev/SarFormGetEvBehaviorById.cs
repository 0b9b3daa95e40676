/*
 * Loads one SAR_FORM by its numeric id through the DAO layer. Any exception is logged and turned
 * into a null result instead of being thrown.
 */
using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Get.Ev
{
    class SarFormGetEvBehaviorById : BeanObjectBase, ISarFormGetEv
    {
        private long id;

        internal SarFormGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR.EFMODEL.DataModels.SAR_FORM ISarFormGetEv.Run()
        {
            try
            {
                return DAOWorker.SarFormDAO.GetById(this.id, new SarFormFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Flags the shared CommonParam, so a null return with HasException set marks a
                // failure rather than an ordinary empty result.
                param.HasException = true;
                return null;
            }
        }
    }
}
