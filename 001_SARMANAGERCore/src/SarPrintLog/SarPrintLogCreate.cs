/*
 * Checks the runtime type of a print-log create request and hands accepted input to the
 * factory-built behavior, returning its success flag. Unsupported types return false without
 * reaching the factory.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarPrintLog.Create;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.MANAGER.Core.SarPrintLog
{
    class SarPrintLogCreate : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal SarPrintLogCreate(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                ISarPrintLogCreate behavior = null;
                // The first branch covers SAR_PRINT_LOG and List<SAR_PRINT_LOG>, as listed in
                // TypeCollection.
                if (TypeCollection.SarPrintLog.Contains(entity.GetType()))
                {
                    behavior = SarPrintLogCreateBehaviorFactory.MakeISarPrintLogCreate(param, entity);
                    // A null behavior means the factory returned nothing, so the result stays
                    // false.
                    result = behavior != null ? behavior.Run() : false;
                }
                else if (entity.GetType() == typeof(SAR.SDO.SarPrintLogSDO) || entity.GetType() == typeof(List<SAR.SDO.SarPrintLogSDO>))
                {
                    // SarPrintLogSDO and List<SarPrintLogSDO> go to the same factory call as the
                    // entity types.
                    behavior = SarPrintLogCreateBehaviorFactory.MakeISarPrintLogCreate(param, entity);
                    result = behavior != null ? behavior.Run() : false;
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
