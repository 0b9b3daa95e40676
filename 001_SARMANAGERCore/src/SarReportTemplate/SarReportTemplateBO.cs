/*
 * Entry point for report template operations: each method builds one delegate object (get, create,
 * delete or download), hands it the inherited param and the caller's data, and runs it. Every
 * method catches any exception, logs it and returns the empty value for its result type. A failure
 * therefore reaches the caller only as default(T), false or null, plus whatever the delegate
 * recorded in param.
 */
using System;
using System.IO;

namespace SAR.MANAGER.Core.SarReportTemplate
{
    class SarReportTemplateBO : BusinessObjectBase
    {
        internal SarReportTemplateBO()
        {
        }

        /// <summary>
        /// T picks the branch inside SarReportTemplateGet, and a T it does not handle yields
        /// default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarReportTemplateGet(param, data);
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
                // The variable is typed as IDelegacy because Execute is implemented explicitly and
                // cannot be called through the concrete class.
                IDelegacy behavior = new SarReportTemplateCreate(param, data);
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
                IDelegacy behavior = new SarReportTemplateDelete(param, data);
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
        /// Only a MemoryStream request is served, so this calls Execute with T fixed to
        /// MemoryStream.
        /// </summary>
        internal MemoryStream Download(object data)
        {
            MemoryStream result = null;
            try
            {
                IDelegacyT behavior = new SarReportTemplateDownload(param, data);
                result = behavior.Execute<MemoryStream>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
