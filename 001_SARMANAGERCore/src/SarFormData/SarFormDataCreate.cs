/*
 * Checks that a create request carries an accepted SAR_FORM_DATA type. It then hands the request
 * to the factory-built behavior and returns that behavior's success flag.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarFormData.Create;
using System;

namespace SAR.MANAGER.Core.SarFormData
{
    class SarFormDataCreate : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal SarFormDataCreate(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                // Only the exact types listed in TypeCollection pass; other inputs return false
                // without reaching the factory.
                if (TypeCollection.SarFormData.Contains(entity.GetType()))
                {
                    ISarFormDataCreate behavior = SarFormDataCreateBehaviorFactory.MakeISarFormDataCreate(param, entity);
                    // A null behavior means the factory already logged the problem.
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
