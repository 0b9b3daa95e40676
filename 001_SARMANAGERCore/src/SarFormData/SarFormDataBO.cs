/*
 * Entry point for SAR_FORM_DATA operations. Get and Create each wrap the input in a one-shot
 * delegate that shares the inherited param, and turn any exception into a default result.
 */
using System;

namespace SAR.MANAGER.Core.SarFormData
{
    class SarFormDataBO : BusinessObjectBase
    {
        internal SarFormDataBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                // SarFormDataGet decides from T which query runs; an unsupported T returns
                // default.
                IDelegacyT behavior = new SarFormDataGet(param, data);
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
                // Inputs outside the accepted types return false rather than throwing.
                IDelegacy behavior = new SarFormDataCreate(param, data);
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
