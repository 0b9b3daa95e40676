/*
 * Checks that report type records exist and are active, meaning IS_ACTIVE equals 1. Overloads
 * accept an id, an id with a ref output, a loaded entity, a list of ids or a list of entities. The
 * id forms load rows through SarReportTypeBO, and the list form filters with
 * SarReportTypeFilterQuery.IDs. Every form passes each record to the private Check. Check writes a
 * bug code for a missing record, or the NOT_ISACTIVE message for an inactive one, onto param.
 * Exceptions are logged, set param.HasException and make the result false.
 */
using Inventec.Common.Logging;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarReportType;
using SAR.MANAGER.Core.SarReportType.Get;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryMessage;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Xử lý kiểm tra trạng thái KHÓA MỞ
    ///  - Trường IS_ACTIVE = 1 thì hợp lệ
    /// </summary>
    internal class SarReportTypeCheckVerifyIsUnlock
    {
        /// <summary>
        /// Kiểm tra trạng thái khóa mở của thông tin
        /// - Tồn tại trong db
        /// - IS_ACTIVE = 1
        /// </summary>
        internal static bool Verify(CommonParam param, long id)
        {
            bool valid = true;
            try
            {
                SAR_REPORT_TYPE raw = new SarReportTypeBO().Get<SAR_REPORT_TYPE>(id);
                // A missing row reaches Check as null, so the code Check sets on param is what
                // tells "not found" apart from "inactive".
                valid = Check(param, raw);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        internal static bool Verify(CommonParam param, long id, ref SAR_REPORT_TYPE raw)
        {
            bool valid = true;
            try
            {
                // raw is assigned before Check runs, so the caller receives the row even when it
                // is inactive and the result is false.
                raw = new SarReportTypeBO().Get<SAR_REPORT_TYPE>(id);
                valid = Check(param, raw);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        internal static bool Verify(CommonParam param, SAR_REPORT_TYPE data)
        {
            bool valid = true;
            try
            {
                // Checks a record the caller already holds, with no database read. A null data is
                // reported as not found.
                valid = Check(param, data);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }

        internal static bool Verify(CommonParam param, List<long> ids)
        {
            bool valid = true;
            try
            {
                // A null or empty id list skips every check and returns true.
                if (ids != null && ids.Count > 0)
                {
					SarReportTypeFilterQuery filter = new SarReportTypeFilterQuery();
					filter.IDs = ids;
                    // Only rows the query returns are passed to Check. An id with no matching row
                    // adds no message and does not make the result false.
                    var raws = new SarReportTypeBO().Get<List<SAR_REPORT_TYPE>>(filter);
                    if (raws != null && raws.Count > 0)
                    {
                        foreach (var item in raws)
                        {
                            // valid && Check short-circuits, so after the first failing row Check
                            // is no longer called and param carries only that first failure. For
                            // rows [active, inactive, active], Check runs twice, and the result is
                            // false with one NOT_ISACTIVE message.
                            valid = valid && Check(param, item);
                        }
                    }
                }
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
                // Null or empty input returns true. A null element inside the list is reported by
                // Check as not found. The same short-circuit as the id-list overload stops
                // checking after the first failure.
                if (datas != null && datas.Count > 0)
                {
                    foreach (var item in datas)
                    {
                        valid = valid && Check(param, item);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                valid = false;
                param.HasException = true;
            }
            return valid;
        }
        
        /// <summary>
        /// Kiểm tra thông tin và thông báo lỗi
        /// </summary>
        private static bool Check(CommonParam param, SAR_REPORT_TYPE raw)
        {
            bool valid = true;
            // Null is tested first, so a missing record gets the not-found bug code and never
            // reaches the IS_ACTIVE test. Any IS_ACTIVE value other than 1, including 0, counts as
            // locked.
            if (raw == null)
            {
                valid = false;
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.SarReportTypeCheck_KhongTonTai);
            }
            else if (raw.IS_ACTIVE != 1)
            {
                valid = false;
                MessageUtil.SetMessage(param, Message.Enum.NOT_ISACTIVE);
            }
            return valid;
        }
    }
}
