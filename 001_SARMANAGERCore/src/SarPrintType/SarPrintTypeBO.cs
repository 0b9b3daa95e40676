/*
 * Entry point for SAR_PRINT_TYPE reads. Get wraps the input in a SarPrintTypeGet that shares the
 * inherited param, lets T choose the query, and yields default(T) on any exception.
 */
using System;

namespace SAR.MANAGER.Core.SarPrintType
{
    class SarPrintTypeBO : BusinessObjectBase
    {
        internal SarPrintTypeBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarPrintTypeGet(param, data);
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
