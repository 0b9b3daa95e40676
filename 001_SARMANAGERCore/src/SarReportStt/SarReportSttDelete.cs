/*
 * Command that SarReportSttBO.Delete runs. Execute accepts data only when its exact runtime type
 * is listed in TypeCollection.SarReportStt. Any other type returns false without reaching a
 * factory or setting a bug code. Accepted data goes to the delete behavior factory, and a null
 * behavior also gives false.
 */
using System;
using System.Linq;
namespace SAR.MANAGER.Core.SarReportStt
{
    class SarReportSttDelete : BeanObjectBase, IDelegacy
    {
        private object entity;
        internal SarReportSttDelete(Inventec.Core.CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                if (TypeCollection.SarReportStt.Contains(entity.GetType()))
                {
                    SAR.MANAGER.Core.SarReportStt.Delete.ISarReportSttDelete behavior = SAR.MANAGER.Core.SarReportStt.Delete.SarReportSttDeleteBehaviorFactory.MakeISarReportSttDelete(param, entity);
                    result = (behavior != null) ? behavior.Run() : false;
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
