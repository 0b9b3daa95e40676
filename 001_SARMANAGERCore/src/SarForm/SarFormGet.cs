/*
 * Routes a form read by the requested result type T. Single rows and lists of SAR_FORM or
 * V_SAR_FORM each have their own factory, which picks a behavior from the runtime type of the
 * stored object. The behavior's result is then converted to T, and any failure becomes default(T).
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarForm.Get;
using SAR.MANAGER.Core.SarForm.Get.Ev;
using SAR.MANAGER.Core.SarForm.Get.ListEv;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarForm
{
    class SarFormGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarFormGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // The tests compare types exactly, so at most one branch matches. Any T not listed
                // here skips every branch and returns default(T).
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_FORM>))
                {
                    ISarFormGetListEv behavior = SarFormGetListEvBehaviorFactory.MakeISarFormGetListEv(param, entity);
                    // These result types do not implement IConvertible. Convert.ChangeType
                    // therefore returns the object itself when its type already equals T, and a
                    // null result stays null. A type mismatch throws InvalidCastException, which
                    // the catch turns into default(T).
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(SAR.EFMODEL.DataModels.SAR_FORM))
                {
                    ISarFormGetEv behavior = SarFormGetEvBehaviorFactory.MakeISarFormGetEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.V_SAR_FORM>))
                {
                    Get.ListV.ISarFormGetListV behavior = Get.ListV.SarFormGetListVBehaviorFactory.MakeISarFormGetListV(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(SAR.EFMODEL.DataModels.V_SAR_FORM))
                {
                    Get.V.ISarFormGetV behavior = Get.V.SarFormGetVBehaviorFactory.MakeISarFormGetV(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
