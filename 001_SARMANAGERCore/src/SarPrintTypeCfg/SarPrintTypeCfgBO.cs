/*
 * Entry point for reading print type configs: Get<T> hands the request object to
 * SarPrintTypeCfgGet, which chooses the work by T, and any exception becomes default(T) after
 * being logged.
 */
using System;

namespace SAR.MANAGER.Core.SarPrintTypeCfg
{
    class SarPrintTypeCfgBO : BusinessObjectBase
    {
        internal SarPrintTypeCfgBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarPrintTypeCfgGet(param, data);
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
