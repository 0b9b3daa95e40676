/*
 * Turns the caller's data into a by-id report type group reader; only a boxed long is accepted.
 */
using Inventec.Core;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarReportTypeGroup.Get.Ev
{
    class SarReportTypeGroupGetEvBehaviorFactory
    {
        internal static ISarReportTypeGroupGetEv MakeISarReportTypeGroupGetEv(CommonParam param, object data)
        {
            ISarReportTypeGroupGetEv result = null;
            try
            {
                // This is an exact type check: a boxed int such as 7 is Int32, not Int64, so no
                // behavior is built.
                if (data.GetType() == typeof(System.Int64))
                {
                    result = new SarReportTypeGroupGetEvBehaviorById(param, (long)data);
                }
                // The throw is deliberate: it sends every unsupported input to the handler below,
                // which sets the SAR_DAO_OFFLINE bug code on param, logs the data type and
                // contents, and returns null.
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
