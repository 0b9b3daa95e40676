/*
 * Checks that SAR_RETY_FOFI records exist and are active, meaning IS_ACTIVE equals 1. Overloads
 * accept an id, an id with a ref output, a loaded entity, a list of ids or a list of entities. The
 * id forms read through SarRetyFofiBO, and the list form filters with SarRetyFofiFilterQuery.IDs.
 * Each record goes to the private Check, which puts a not-found bug code or the NOT_ISACTIVE
 * message onto param. Exceptions are logged, set param.HasException and make the result false.
 */
using Inventec.Common.Logging;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarRetyFofi;
using SAR.MANAGER.Core.SarRetyFofi.Get;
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
    internal class SarRetyFofiCheckVerifyIsUnlock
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
                SAR_RETY_FOFI raw = new SarRetyFofiBO().Get<SAR_RETY_FOFI>(id);
                // A missing row arrives at Check as null and is reported as not found rather than
                // inactive.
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

        internal static bool Verify(CommonParam param, long id, ref SAR_RETY_FOFI raw)
        {
            bool valid = true;
            try
            {
                // raw is assigned before Check, so the caller receives the row even when it is
                // inactive and the result is false.
                raw = new SarRetyFofiBO().Get<SAR_RETY_FOFI>(id);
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

        internal static bool Verify(CommonParam param, SAR_RETY_FOFI data)
        {
            bool valid = true;
            try
            {
                // Checks a record already in hand, with no database read. A null data is reported
                // as not found.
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
                // A null or empty id list performs no checks and returns true.
                if (ids != null && ids.Count > 0)
                {
					SarRetyFofiFilterQuery filter = new SarRetyFofiFilterQuery();
					filter.IDs = ids;
                    // Only rows the query returns are checked. An id with no matching row adds no
                    // message and does not turn the result false.
                    var raws = new SarRetyFofiBO().Get<List<SAR_RETY_FOFI>>(filter);
                    if (raws != null && raws.Count > 0)
                    {
                        foreach (var item in raws)
                        {
                            // valid && Check short-circuits, so once a row fails, the remaining
                            // rows are not checked and param holds just the first failure. For
                            // rows [active, active, inactive], Check runs three times and the
                            // result is false.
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

        internal static bool Verify(CommonParam param, List<SAR_RETY_FOFI> datas)
        {
            bool valid = true;
            try
            {
                // Null or empty input returns true. A null element is reported by Check as not
                // found, and the elements after it are skipped.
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
        private static bool Check(CommonParam param, SAR_RETY_FOFI raw)
        {
            bool valid = true;
            // Null is tested first, so a missing record never reaches the IS_ACTIVE read. Any
            // IS_ACTIVE value other than 1, including 0, counts as locked.
            if (raw == null)
            {
                valid = false;
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.SarRetyFofiCheck_KhongTonTai);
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
