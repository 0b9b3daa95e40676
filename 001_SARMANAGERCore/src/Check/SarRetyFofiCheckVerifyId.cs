/*
 * Checks that a SAR_RETY_FOFI id matches a stored row, which is loaded through SarRetyFofiBO.Get.
 * Both overloads perform the same lookup. A miss sets a bug code on param and returns false. The
 * ref overload also returns the loaded row. Any exception is logged, sets param.HasException and
 * gives false.
 */
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarRetyFofi;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryMessage;
using Inventec.Common.Logging;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Xử lý đối tượng cập nhật
    /// </summary>
    internal class SarRetyFofiCheckVerifyId
    {
        /// <summary>
        /// Kiểm tra tính hợp lệ của thông tin id
        /// - Tồn tại trong db
        /// </summary>
        internal static bool Verify(CommonParam param, long id)
        {
            bool valid = true;
            try
            {
                // A null result means no row exists for this id, which makes the id invalid.
                SAR_RETY_FOFI raw = new SarRetyFofiBO().Get<SAR_RETY_FOFI>(id);
                if (raw == null)
                {
                    valid = false;
                    BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.SarRetyFofiCheck_DaTonTaiII);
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
        /// Same check, but raw receives what Get returned so the caller can reuse it without
        /// another query. raw is null on a miss. If Get throws, raw keeps the value the caller
        /// passed in.
        /// </summary>
        internal static bool Verify(CommonParam param, long id, ref SAR_RETY_FOFI raw)
        {
            bool valid = true;
            try
            {
                raw = new SarRetyFofiBO().Get<SAR_RETY_FOFI>(id);
                if (raw == null)
                {
                    valid = false;
                    BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.SarRetyFofiCheck_DaTonTaiII);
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
    }
}
