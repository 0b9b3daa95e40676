/*
 * Chooses a template read by the requested result type: a List of SAR_REPORT_TEMPLATE goes to the
 * ListEv behavior, and a List of V_SAR_REPORT_TEMPLATE goes to the ListV behavior. The entity
 * reaches the factory unchecked, so each factory decides whether the data fits. Any other T
 * returns default(T).
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarReportTemplate.Get.ListEv;
using SAR.MANAGER.Core.SarReportTemplate.Get.ListV;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportTemplate
{
    class SarReportTemplateGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarReportTemplateGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE>))
                {
                    ISarReportTemplateGetListEv behavior = SarReportTemplateGetListEvBehaviorFactory.MakeISarReportTemplateGetListEv(param, entity);
                    // A null behavior, meaning the factory rejected the data, or a null Run result
                    // both become default(T), which is null for these list types.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.V_SAR_REPORT_TEMPLATE>))
                {
                    ISarReportTemplateGetListV behavior = SarReportTemplateGetListVBehaviorFactory.MakeISarReportTemplateGetListV(param, entity);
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
