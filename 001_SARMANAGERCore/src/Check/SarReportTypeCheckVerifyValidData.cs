/*
 * Validates report type input before it is used. The single-entity overload rejects null, and the
 * list overload rejects a null list. A rejection is raised as ArgumentNullException inside the
 * try. The first catch turns it into the TruongDuLieuBatBuoc bug code on param, a warning log and
 * a false result. Any other exception is logged as an error and sets param.HasException.
 */
using SAR.MANAGER.Base;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryMessage;
using Inventec.Common.Logging;
using SAR.MANAGER.Core.SarReportType;
using System;
using System.Collections.Generic;
using SAR.EFMODEL;
using SAR.MANAGER.Core.SarReportType.Get;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Check dữ liệu hợp lệ theo tùy chọn
    /// - Các trường bắt buộc phải nhập (bắt buộc phải có)
    /// </summary>
    internal class SarReportTypeCheckVerifyValidData
    {
        internal static bool Verify(CommonParam param, SAR_REPORT_TYPE data)
        {
            bool valid = true;
            try
            {
                // kiểm tra các thuộc tính bắt buộc phải có
				if (data == null) throw new ArgumentNullException("data");
            }
            catch (ArgumentNullException ex)
            {
                // Only ArgumentNullException reaches this branch, so missing input is reported as
                // a data error and does not set param.HasException.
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

        internal static bool Verify(CommonParam param, List<SAR_REPORT_TYPE> datas)
        {
            bool valid = true;
            try
            {
                // Only the list itself is tested, and its elements are not inspected. Any non-null
                // list, even an empty one or one holding null elements, returns true.
                if (datas == null) throw new ArgumentNullException("datas");
                foreach (var item in datas)
                {
                }
            }
            catch (ArgumentNullException ex)
            {
                // A null list takes this path and gets the same bug code as a null single entity.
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
