/*
 * Runs an update of a form object. Only types in TypeCollection.SarForm reach
 * SarFormUpdateBehaviorFactory, and the result of the chosen behavior's Run is returned.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarForm.Update;
using System;
using System.Linq;

namespace SAR.MANAGER.Core.SarForm
{
    class SarFormUpdate : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal SarFormUpdate(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                // Other types return false here without calling the factory. A null behavior from
                // the factory also gives false, and exceptions are logged and give false too.
                if (TypeCollection.SarForm.Contains(entity.GetType()))
                {
                    ISarFormUpdate behavior = SarFormUpdateBehaviorFactory.MakeISarFormUpdate(param, entity);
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
