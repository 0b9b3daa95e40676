/*
 * Runs form creation. The object must be a type in TypeCollection.SarForm or a
 * SarFormCreateOrUpdateSDO. It is then handed to SarFormCreateBehaviorFactory, whose behavior does
 * the work and supplies the result.
 */
using Inventec.Core;
using Inventec.Fss.Utility;
using SAR.MANAGER.Core.SarForm.Create;
using System;
using System.Linq;

namespace SAR.MANAGER.Core.SarForm
{
    class SarFormCreate : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal SarFormCreate(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                ISarFormCreate behavior = null;
                if (TypeCollection.SarForm.Contains(entity.GetType()))
                {
                    behavior = SarFormCreateBehaviorFactory.MakeISarFormCreate(param, entity);
                    result = behavior != null ? behavior.Run() : false;
                }
                else if (entity.GetType() == typeof(SAR.SDO.SarFormCreateOrUpdateSDO))
                {
                    behavior = SarFormCreateBehaviorFactory.MakeISarFormCreate(param, entity);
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
