/*
 * Routes a report type group read by the requested result type. A List of SAR_REPORT_TYPE_GROUP
 * expects a SarReportTypeGroupFilterQuery entity, and a single SAR_REPORT_TYPE_GROUP expects a
 * long id. A mismatch, such as a single-record T with a filter entity, makes the factory return
 * null, so Execute yields default(T).
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarReportTypeGroup.Get.Ev;
using SAR.MANAGER.Core.SarReportTypeGroup.Get.ListEv;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportTypeGroup
{
    class SarReportTypeGroupGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarReportTypeGroupGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP>))
                {
                    ISarReportTypeGroupGetListEv behavior = SarReportTypeGroupGetListEvBehaviorFactory.MakeISarReportTypeGroupGetListEv(param, entity);
                    // Convert.ChangeType returns the object unchanged when its type already equals
                    // T, and null when Run returned null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(SAR.EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP))
                {
                    ISarReportTypeGroupGetEv behavior = SarReportTypeGroupGetEvBehaviorFactory.MakeISarReportTypeGroupGetEv(param, entity);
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
