/*
 * Handles typed reads of SAR_PRINT. T picks the kind of query, the stored input picks the behavior
 * through its factory, and errors become default(T).
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarPrint.Get.ListEv;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrint
{
    class SarPrintGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarPrintGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // Only List<SAR_PRINT> is handled; other T values return default.
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_PRINT>))
                {
                    ISarPrintGetListEv behavior = SarPrintGetListEvBehaviorFactory.MakeISarPrintGetListEv(param, entity);
                    // Run's list is already of type T, so the conversion and the cast succeed; a
                    // null behavior gives default.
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
