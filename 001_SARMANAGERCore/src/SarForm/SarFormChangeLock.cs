/*
 * Runs the lock toggle for a form object. After a type check against TypeCollection.SarForm, it
 * asks SarFormChangeLockBehaviorFactory for a behavior and returns the result of its Run.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarForm.Lock;
using System;
using System.Linq;

namespace SAR.MANAGER.Core.SarForm
{
    class SarFormChangeLock : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal SarFormChangeLock(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                // A type outside the collection returns false without setting any bug code. A
                // List<SAR_FORM> passes this check, but the factory builds no behavior for it, so
                // it also ends as false.
                if (TypeCollection.SarForm.Contains(entity.GetType()))
                {
                    ISarFormChangeLock behavior = SarFormChangeLockBehaviorFactory.MakeISarFormChangeLock(param, entity);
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
