/*
 * Builds the print-log delete behavior. Only an object whose exact type is SAR_PRINT_LOG becomes a
 * SarPrintLogDeleteBehaviorEv.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarPrintLog.Delete
{
    class SarPrintLogDeleteBehaviorFactory
    {
        internal static ISarPrintLogDelete MakeISarPrintLogDelete(CommonParam param, object data)
        {
            ISarPrintLogDelete result = null;
            try
            {
                if (data.GetType() == typeof(SAR.EFMODEL.DataModels.SAR_PRINT_LOG))
                {
                    result = new SarPrintLogDeleteBehaviorEv(param, (SAR.EFMODEL.DataModels.SAR_PRINT_LOG)data);
                }
                // Any other type, a list included, leaves result null. The catch then sets
                // SAR_DAO_OFFLINE on param, logs the type with the traced data, and returns null.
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
