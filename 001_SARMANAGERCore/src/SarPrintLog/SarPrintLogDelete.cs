/*
 * Guards print-log deletion. Only input whose exact type is SAR_PRINT_LOG or List<SAR_PRINT_LOG>
 * goes to the factory-built delete behavior, and its Run result is returned.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarPrintLog.Delete;
using System;
using System.Linq;

namespace SAR.MANAGER.Core.SarPrintLog
{
    class SarPrintLogDelete : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal SarPrintLogDelete(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                // The SDO forms that create accepts are not accepted here and return false.
                if (TypeCollection.SarPrintLog.Contains(entity.GetType()))
                {
                    ISarPrintLogDelete behavior = SarPrintLogDeleteBehaviorFactory.MakeISarPrintLogDelete(param, entity);
                    // Exceptions from the factory or from Run are logged below and give false.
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
