/*
 * Returns the file of one SAR_REPORT_TEMPLATE as a MemoryStream. The template row is looked up by
 * ID, and its REPORT_TEMPLATE_URL is handed to FileDownload.GetFile.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using Inventec.Fss.Utility;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarReportTemplate.Get;
using System;
using System.IO;

namespace SAR.MANAGER.Core.SarReportTemplate.Download
{
    class SarReportTemplateDownloadBehaviorSDO : BeanObjectBase, ISarReportTemplateDownload
    {
        private long id;

        internal SarReportTemplateDownloadBehaviorSDO(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        MemoryStream ISarReportTemplateDownload.Run()
        {
            MemoryStream result = null;
            try
            {
                SAR_REPORT_TEMPLATE raw = DAOWorker.SarReportTemplateDAO.GetById(this.id, new SarReportTemplateFilterQuery().Query());
                // No row for the ID: bug code SA_TA_TUNG_00003 goes on param, no download is
                // tried, and null is returned without HasException.
                if (raw == null)
                {
                    BugUtil.SetBugCode(param, SAR.LibraryBug.Bug.Enum.SA_TA_TUNG_00003);
                }
                else
                {
                    result = FileDownload.GetFile(raw.REPORT_TEMPLATE_URL);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Failures during lookup or download set HasException and return null, so a null
                // result alone does not say which case happened.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
