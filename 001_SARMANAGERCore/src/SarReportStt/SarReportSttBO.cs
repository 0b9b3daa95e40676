/*
 * Entry point for report status operations. Each method wraps its data in a single-use command
 * built with this object's param, runs it, and logs any exception. On an exception, Get returns
 * default(T) and the others return false. The return value therefore can't separate a thrown error
 * from a rejected operation. Any bug codes or HasException flags the commands set are found on
 * param.
 */
using System;
namespace SAR.MANAGER.Core.SarReportStt
{
    class SarReportSttBO : BusinessObjectBase
    {
        internal SarReportSttBO()
            : base()
        {

        }

        /// <summary>
        /// T selects the query shape. SarReportSttGet handles only List&lt;SAR_REPORT_STT&gt; and
        /// SAR_REPORT_STT; for any other T it returns default without querying.
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarReportSttGet(param, data);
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
                IDelegacy behavior = new SarReportSttCreate(param, data);
                result = behavior.Execute();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        internal bool Update(object data)
        {
            bool result = false;
            try
            {
                IDelegacy behavior = new SarReportSttUpdate(param, data);
                result = behavior.Execute();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The lock path reads the stored row by the entity's ID and flips its IS_ACTIVE, so no
        /// other field of data is written.
        /// </summary>
        internal bool ChangeLock(object data)
        {
            bool result = false;
            try
            {
                IDelegacy behavior = new SarReportSttChangeLock(param, data);
                result = behavior.Execute();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        internal bool Delete(object data)
        {
            bool result = false;
            try
            {
                IDelegacy behavior = new SarReportSttDelete(param, data);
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
