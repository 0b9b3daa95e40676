/*
 * Chooses the behavior that reads a single view row. Only a boxed long becomes a
 * SarFormGetVBehaviorById, and SarFormGet calls this factory for a V_SAR_FORM result.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Get.V
{
    class SarFormGetVBehaviorFactory
    {
        internal static ISarFormGetV MakeISarFormGetV(CommonParam param, object data)
        {
            ISarFormGetV result = null;
            try
            {
                // The exact type must be Int64, so a boxed int such as 5 fails this test. Result
                // then stays null, and the catch below sets SAR_DAO_OFFLINE, logs the type and
                // data, and returns null.
                if (data.GetType() == typeof(System.Int64))
                {
                    result = new SarFormGetVBehaviorById(param, (long)data);
                }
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
