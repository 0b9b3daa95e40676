/*
 * Picks the single-row read behavior from the runtime type of the request data. A boxed long
 * becomes a by-ID read. Any other type, an int included, gives no behavior. The no-match case
 * throws NullReferenceException on purpose, so that one catch sets the SAR_DAO_OFFLINE bug code on
 * param and logs the data's type and contents. Other exceptions are only logged. Either failure
 * returns null.
 */
using Inventec.Core;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarUserReportType.Get.Ev
{
    class SarUserReportTypeGetEvBehaviorFactory
    {
        internal static ISarUserReportTypeGetEv MakeISarUserReportTypeGetEv(CommonParam param, object data)
        {
            ISarUserReportTypeGetEv result = null;
            try
            {
                if (data.GetType() == typeof(System.Int64))
                {
                    result = new SarUserReportTypeGetEvBehaviorById(param, (long)data);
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
