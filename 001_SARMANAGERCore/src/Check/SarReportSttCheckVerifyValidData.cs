/*
 * Requires a non-null report status that has both a code and a name. The first failing rule throws
 * ArgumentNullException, which is caught to record TruongDuLieuBatBuoc and log a warning. Any
 * other exception is logged as an error and sets HasException, and every failure returns false.
 */
using SAR.MANAGER.Base;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Check dữ liệu hợp lệ theo tùy chọn
    /// - Các trường bắt buộc phải nhập (bắt buộc phải có)
    /// </summary>
    internal class SarReportSttCheckVerifyValidData
    {
        internal static bool Verify(CommonParam param, SAR_REPORT_STT data)
        {
            bool valid = true;
            try
            {
                if (data == null) throw new ArgumentNullException("data");
                // Null or empty fails here, but text made only of spaces passes, and the same
                // holds for the name.
                if (String.IsNullOrEmpty(data.REPORT_STT_CODE)) throw new ArgumentNullException("REPORT_STT_CODE");
                if (String.IsNullOrEmpty(data.REPORT_STT_NAME)) throw new ArgumentNullException("REPORT_STT_NAME");
            }
            catch (ArgumentNullException ex)
            {
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.TruongDuLieuBatBuoc);
                LogSystem.Warn(ex);
                valid = false;
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }
    }
}
