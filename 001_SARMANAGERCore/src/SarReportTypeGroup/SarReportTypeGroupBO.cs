/*
 * Exposes report type group reads: Get wraps SarReportTypeGroupGet, logging any exception and
 * returning default(T) in its place.
 */
using System;

namespace SAR.MANAGER.Core.SarReportTypeGroup
{
    class SarReportTypeGroupBO : BusinessObjectBase
    {
        internal SarReportTypeGroupBO()
        {
        }

        /// <summary>
        /// T chooses between the list read by filter and the single read by id; other types give
        /// default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarReportTypeGroupGet(param, data);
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
