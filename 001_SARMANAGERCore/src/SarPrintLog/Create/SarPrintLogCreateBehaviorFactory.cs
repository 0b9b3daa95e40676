/*
 * Picks the print-log create behavior from the exact runtime type of the input. A single
 * SarPrintLogSDO, a list of them and a ready SAR_PRINT_LOG each get their own behavior.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrintLog.Create
{
    class SarPrintLogCreateBehaviorFactory
    {
        internal static ISarPrintLogCreate MakeISarPrintLogCreate(CommonParam param, object data)
        {
            ISarPrintLogCreate result = null;
            try
            {
                // Because the tests compare exact types, a subclass of any of these types matches
                // none of the branches.
                if (data.GetType() == typeof(SAR.SDO.SarPrintLogSDO))
                {
                    result = new SarPrintLogCreateBehaviorSDO(param, (SAR.SDO.SarPrintLogSDO)data);
                }
                else if (data.GetType() == typeof(List<SAR.SDO.SarPrintLogSDO>))
                {
                    result = new SarPrintLogCreateListBehaviorSDO(param, (List<SAR.SDO.SarPrintLogSDO>)data);
                }
                else if (data.GetType() == typeof(SAR_PRINT_LOG))
                {
                    result = new SarPrintLogCreateBehaviorEv(param, (SAR_PRINT_LOG)data);
                }
                // No match leaves result null. The catch then sets SAR_DAO_OFFLINE on param, logs
                // the type with the traced data, and returns null.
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
