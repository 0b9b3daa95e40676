/*
 * Builds the lock-toggle behavior that SarFormChangeLock runs. Only an object whose exact type is
 * SAR_FORM is accepted and becomes a SarFormChangeLockBehaviorEv.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Lock
{
    class SarFormChangeLockBehaviorFactory
    {
        internal static ISarFormChangeLock MakeISarFormChangeLock(CommonParam param, object data)
        {
            ISarFormChangeLock result = null;
            try
            {
                if (data.GetType() == typeof(SAR.EFMODEL.DataModels.SAR_FORM))
                {
                    result = new SarFormChangeLockBehaviorEv(param, (SAR.EFMODEL.DataModels.SAR_FORM)data);
                }
                // Any other type, including a List<SAR_FORM>, leaves result null. The caught
                // exception then sets SAR_DAO_OFFLINE on param, logs the type with the traced
                // data, and the method returns null.
                if (result == null)
                    throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, Bug.Enum.SAR_DAO_OFFLINE);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + data.GetType().ToString() + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => data), data), ex);
                result = null;
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
