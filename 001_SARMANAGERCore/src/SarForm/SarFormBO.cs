/*
 * Serves as the entry point for SAR_FORM operations. Each method wraps the caller's object in one
 * operation class (SarFormGet, SarFormCreate, SarFormUpdate, SarFormChangeLock or SarFormDelete),
 * passes it this object's param and runs it. The operation class checks the object's type and
 * picks a behavior through a factory, so these methods only add a final catch. Exceptions are
 * logged and turned into default(T) or false. Callers see a failure only through the return value
 * and through whatever the behaviors wrote into param.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarForm;
using System;

namespace SAR.MANAGER.Core.SarForm
{
    class SarFormBO : BusinessObjectBase
    {
        internal SarFormBO()
        {
        }

        /// <summary>
        /// T decides which read runs. SarFormGet handles only SAR_FORM, V_SAR_FORM and lists of
        /// either; any other T returns default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarFormGet(param, data);
                result = behavior.Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }

        internal bool Create(object data)
        {
            bool result = false;
            try
            {
                IDelegacy behavior = new SarFormCreate(param, data);
                result = behavior.Execute();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        internal bool Update(object data)
        {
            bool result = false;
            try
            {
                IDelegacy behavior = new SarFormUpdate(param, data);
                result = behavior.Execute();
            }
            catch(Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The lock behavior reloads the form and calls Get&lt;SAR_FORM&gt; on a new SarFormBO, so
        /// a toggle also passes through the read path.
        /// </summary>
        internal bool ChangeLock(object data)
        {
            bool result = false;
            try
            {
                IDelegacy behavior = new SarFormChangeLock(param, data);
                result = behavior.Execute();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        internal bool Delete(object data)
        {
            bool result = false;
            try
            {
                IDelegacy behavior = new SarFormDelete(param, data);
                result = behavior.Execute();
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
