/*
 * Dispatches a generic read on print type configs by the requested result type. When T is
 * List<SAR_PRINT_TYPE_CFG>, the factory builds a behavior from the stored request object and its
 * list is returned; any other T, a null behavior, or an exception yields default(T).
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarPrintTypeCfg.Get.ListEv;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrintTypeCfg
{
    class SarPrintTypeCfgGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarPrintTypeCfgGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_PRINT_TYPE_CFG>))
                {
                    ISarPrintTypeCfgGetListEv behavior = SarPrintTypeCfgGetListEvBehaviorFactory.MakeISarPrintTypeCfgGetListEv(param, entity);
                    // Convert.ChangeType hands the list back unchanged because its runtime type
                    // already equals T, and a null list stays null.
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
