/*
 * Command that SarReportSttBO.Update runs. Execute accepts data only when its exact runtime type
 * is listed in TypeCollection.SarReportStt. Any other type returns false without reaching a
 * factory or setting a bug code. Accepted data goes to the update behavior factory, and a null
 * behavior also gives false.
 */
using System;
using System.Linq;
namespace SAR.MANAGER.Core.SarReportStt
{
    class SarReportSttUpdate : BeanObjectBase, IDelegacy
    {
       
        private object entity;
        internal SarReportSttUpdate(Inventec.Core.CommonParam param, object data)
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
                    SAR.MANAGER.Core.SarReportStt.Update.ISarReportSttUpdate behavior = SAR.MANAGER.Core.SarReportStt.Update.SarReportSttUpdateBehaviorFactory.MakeISarReportSttUpdate(param, entity);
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
