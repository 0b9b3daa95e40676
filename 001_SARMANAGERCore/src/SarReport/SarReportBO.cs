/*
 * Entry point for reading reports: Get<T> passes the request object to SarReportGet, which chooses
 * the work by T, and any exception becomes default(T) after logging.
 */
using System;

namespace SAR.MANAGER.Core.SarReport
{
    class SarReportBO : BusinessObjectBase
    {
        internal SarReportBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarReportGet(param, data);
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
