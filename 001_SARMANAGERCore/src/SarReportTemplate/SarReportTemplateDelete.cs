/*
 * Checks that the data for a template delete is one template or a List of them, then builds and
 * runs the delete behavior from its factory. A rejected type, a missing behavior or any exception
 * all give false.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarReportTemplate.Delete;
using System;
using System.Linq;

namespace SAR.MANAGER.Core.SarReportTemplate
{
    class SarReportTemplateDelete : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal SarReportTemplateDelete(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                // This is an exact type match, so an array of templates or a subclass instance is
                // not in the list and returns false without reaching the factory.
                if (TypeCollection.SarReportTemplate.Contains(entity.GetType()))
                {
                    ISarReportTemplateDelete behavior = SarReportTemplateDeleteBehaviorFactory.MakeISarReportTemplateDelete(param, entity);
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
