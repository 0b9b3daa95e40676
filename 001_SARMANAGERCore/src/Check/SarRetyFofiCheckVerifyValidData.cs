/*
 * Validates SAR_RETY_FOFI input. The single overload requires a non-null record whose
 * REPORT_TYPE_ID and FORM_FIELD_ID are both positive. The list overload requires a non-null list
 * and applies the single check to each element in order. Every failure is thrown as
 * ArgumentNullException and caught as the TruongDuLieuBatBuoc bug code on param with a warning log
 * and a false result. Any other exception is logged as an error and sets param.HasException.
 */
using SAR.MANAGER.Base;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryMessage;
using Inventec.Common.Logging;
using SAR.MANAGER.Core.SarRetyFofi;
using System;
using System.Collections.Generic;
using SAR.EFMODEL;
using SAR.MANAGER.Core.SarRetyFofi.Get;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Check dữ liệu hợp lệ theo tùy chọn
    /// - Các trường bắt buộc phải nhập (bắt buộc phải có)
    /// </summary>
    internal class SarRetyFofiCheckVerifyValidData
    {
        internal static bool Verify(CommonParam param, SAR_RETY_FOFI data)
        {
            bool valid = true;
            try
            {
                // kiểm tra các thuộc tính bắt buộc phải có
				if (data == null) throw new ArgumentNullException("data");
				// The ids are tested with <= 0, so both 0 and negative values fail. With
				// REPORT_TYPE_ID 5 and FORM_FIELD_ID 0, this test passes, the next one throws, and
				// the record is rejected.
				if (data.REPORT_TYPE_ID <= 0) throw new ArgumentNullException("REPORT_TYPE_ID");
				if (data.FORM_FIELD_ID <= 0) throw new ArgumentNullException("FORM_FIELD_ID");
            }
            catch (ArgumentNullException ex)
            {
                // Whichever test failed, the same bug code is set. The field name appears only in
                // the logged exception.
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

        internal static bool Verify(CommonParam param, List<SAR_RETY_FOFI> datas)
        {
            bool valid = true;
            try
            {
                // A null list is caught by this method's own handler. A null element is handled by
                // the single overload, which catches its own exception, sets the bug code and
                // returns false.
                if (datas == null) throw new ArgumentNullException("datas");
                foreach (var item in datas)
                {
                    valid = valid && Verify(param, item);
                    // The loop stops at the first invalid record, so param holds a single bug
                    // code. An empty list returns true.
                    if (!valid) 
                    {
                        break;
                    }

                }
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
