/*
 * Reads one V_SAR_FORM view row by its numeric id. SarFormGetVBehaviorFactory builds it from a
 * long, and SarFormGet runs it when a V_SAR_FORM is requested.
 */
using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Get.V
{
    class SarFormGetVBehaviorById : BeanObjectBase, ISarFormGetV
    {
        private long id;

        internal SarFormGetVBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR.EFMODEL.DataModels.V_SAR_FORM ISarFormGetV.Run()
        {
            try
            {
                // A new, unfilled filter query goes to the DAO with the id. Any exception is
                // logged, sets param.HasException and returns null.
                return DAOWorker.SarFormDAO.GetViewById(this.id, new SarFormViewFilterQuery().Query());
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
