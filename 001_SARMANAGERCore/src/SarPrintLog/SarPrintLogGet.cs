/*
 * Resolves typed reads of a single SAR_PRINT_LOG. T must be the entity type, and the stored input,
 * expected to be a long id, selects the behavior.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarPrintLog.Get.Ev;
using System;

namespace SAR.MANAGER.Core.SarPrintLog
{
    class SarPrintLogGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarPrintLogGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // Any other T, including a list of logs, returns default.
                if (typeof(T) == typeof(SAR.EFMODEL.DataModels.SAR_PRINT_LOG))
                {
                    ISarPrintLogGetEv behavior = SarPrintLogGetEvBehaviorFactory.MakeISarPrintLogGetEv(param, entity);
                    // Run returns an entity of type T, so the cast holds; a null record stays
                    // null.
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
