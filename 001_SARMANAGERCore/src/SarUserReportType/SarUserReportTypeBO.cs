/*
 * Runs a SAR_USER_REPORT_TYPE read: Get gives its param and the request data to a new
 * SarUserReportTypeGet and returns its result. If any exception occurs, Get logs it and returns
 * default(T).
 */
using System;

namespace SAR.MANAGER.Core.SarUserReportType
{
    class SarUserReportTypeBO : BusinessObjectBase
    {
        internal SarUserReportTypeBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarUserReportTypeGet(param, data);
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
