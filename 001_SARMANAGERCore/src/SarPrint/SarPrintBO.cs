/*
 * Entry point for SAR_PRINT reads. Get wraps the input in a SarPrintGet that shares the inherited
 * param, lets T pick the query, and returns default(T) on any exception.
 */
using System;

namespace SAR.MANAGER.Core.SarPrint
{
    class SarPrintBO : BusinessObjectBase
    {
        internal SarPrintBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarPrintGet(param, data);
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
