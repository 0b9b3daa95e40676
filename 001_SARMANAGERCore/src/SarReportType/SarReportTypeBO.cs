/*
 * Exposes report type reads: Get wraps SarReportTypeGet, logging any exception and returning
 * default(T) in its place.
 */
using System;

namespace SAR.MANAGER.Core.SarReportType
{
    class SarReportTypeBO : BusinessObjectBase
    {
        internal SarReportTypeBO()
        {
        }

        /// <summary>
        /// T selects between the list read by filter and the single read by id; any other type
        /// returns default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarReportTypeGet(param, data);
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
