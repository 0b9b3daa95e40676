/*
 * Runs the template download behavior only when the caller asks for a MemoryStream. Any other T, a
 * missing behavior or an exception yields default(T).
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarReportTemplate.Download;
using System;
using System.IO;

namespace SAR.MANAGER.Core.SarReportTemplate
{
    class SarReportTemplateDownload : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarReportTemplateDownload(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(MemoryStream))
                {
                    ISarReportTemplateDownload behavior = SarReportTemplateDownloadBehaviorFactory.MakeISarReportTemplateDownload(param, entity);
                    // Convert.ChangeType returns the object itself when its runtime type already
                    // equals T, and null when Run returns null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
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
