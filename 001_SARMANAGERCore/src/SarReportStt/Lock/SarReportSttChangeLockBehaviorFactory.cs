/*
 * Builds the lock-toggle behavior from untyped data. The runtime type must be exactly
 * SAR_REPORT_STT, so lists and subclasses do not match. A non-matching type is turned into a
 * NullReferenceException, which the first catch handles by setting a bug code on param, logging
 * the type and the traced data, and returning null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportStt.Lock
{
    class SarReportSttChangeLockBehaviorFactory
    {
        internal static ISarReportSttChangeLock MakeISarReportSttChangeLock(CommonParam param, object data)
        {
            ISarReportSttChangeLock result = null;
            try
            {
                if (data.GetType() == typeof(SAR.EFMODEL.DataModels.SAR_REPORT_STT))
                {
                    result = new SarReportSttChangeLockBehaviorEv(param, (SAR.EFMODEL.DataModels.SAR_REPORT_STT)data);
                }

                // Throwing here sends the no-match case into the catch below, where the bug code
                // is set.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, SAR.LibraryBug.Bug.Enum.SA_TA_TUNG_00003);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + data.GetType().ToString() + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => data), data), ex);
                result = null;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
