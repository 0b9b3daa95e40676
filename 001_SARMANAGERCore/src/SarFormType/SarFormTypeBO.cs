/*
 * Entry point for SAR_FORM_TYPE reads. Get builds a SarFormTypeGet over the inherited param, lets
 * T choose the query, and turns exceptions into default(T).
 */
using System;

namespace SAR.MANAGER.Core.SarFormType
{
    class SarFormTypeBO : BusinessObjectBase
    {
        internal SarFormTypeBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarFormTypeGet(param, data);
                result = behavior.Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
