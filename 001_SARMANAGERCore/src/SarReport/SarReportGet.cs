/*
 * Routes a generic read on reports by the requested type T: List<SAR_REPORT> goes through the
 * entity factory, List<V_SAR_REPORT> through the view factory. The request object stored at
 * construction is passed as-is to the factory, which decides by its runtime type. Any other T, a
 * null behavior, or an exception returns default(T).
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarReport.Get.ListEv;
using SAR.MANAGER.Core.SarReport.Get.ListV;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReport
{
    class SarReportGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarReportGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_REPORT>))
                {
                    ISarReportGetListEv behavior = SarReportGetListEvBehaviorFactory.MakeISarReportGetListEv(param, entity);
                    // ChangeType returns the list itself because its type already equals T; a null
                    // list from Run stays null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.V_SAR_REPORT>))
                {
                    ISarReportGetListV behavior = SarReportGetListVBehaviorFactory.MakeISarReportGetListV(param, entity);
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
