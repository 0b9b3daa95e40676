/*
 * Chooses how to read SAR_RETY_FOFI data from the requested result type T. A list goes to the
 * behavior made by the list factory, and a single row goes to the behavior made by the single-row
 * factory. Any other T yields default(T). The behavior's result is cast to T through
 * Convert.ChangeType. If no behavior is made, or if any exception occurs, the result is
 * default(T), and the exception is logged.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarRetyFofi.Get.Ev;
using SAR.MANAGER.Core.SarRetyFofi.Get.ListEv;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarRetyFofi
{
    class SarRetyFofiGet : BeanObjectBase, IDelegacyT
    {
        /// <summary>
        /// The request data, passed unchanged to whichever factory is chosen.
        /// </summary>
        private object entity;

        internal SarRetyFofiGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_RETY_FOFI>))
                {
                    ISarRetyFofiGetListEv behavior = SarRetyFofiGetListEvBehaviorFactory.MakeISarRetyFofiGetListEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(SAR.EFMODEL.DataModels.SAR_RETY_FOFI))
                {
                    ISarRetyFofiGetEv behavior = SarRetyFofiGetEvBehaviorFactory.MakeISarRetyFofiGetEv(param, entity);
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
