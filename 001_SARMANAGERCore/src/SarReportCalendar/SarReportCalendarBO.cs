/*
 * Entry point for reading report calendars: Get<T> hands the request object to
 * SarReportCalendarGet, which acts by T, and any exception becomes default(T) after being logged.
 */
using System;

namespace SAR.MANAGER.Core.SarReportCalendar
{
    class SarReportCalendarBO : BusinessObjectBase
    {
        internal SarReportCalendarBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarReportCalendarGet(param, data);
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
