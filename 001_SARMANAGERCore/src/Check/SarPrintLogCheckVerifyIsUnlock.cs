/*
 * Loads a print log by id into raw and returns true only when it exists and is active. A missing
 * row records SarPrintLogCheck_KhongTonTai and an inactive one records the NOT_ISACTIVE message.
 * An exception is logged, sets HasException and returns false.
 */
using Inventec.Common.Logging;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarPrintLog.Get;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryMessage;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Kiểm tra trạng thái khóa mở: tồn tại trong db và IS_ACTIVE = 1
    /// </summary>
    internal class SarPrintLogCheckVerifyIsUnlock
    {
        internal static bool Verify(CommonParam param, long id, ref SAR_PRINT_LOG raw)
        {
            bool valid = true;
            try
            {
                // raw is overwritten with the lookup result, so the caller's reference becomes
                // null when the id is not found.
                raw = DAOWorker.SarPrintLogDAO.GetById(id, new SarPrintLogFilterQuery().Query());
                if (raw == null)
                {
                    valid = false;
                    BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.SarPrintLogCheck_KhongTonTai);
                }
                else if (raw.IS_ACTIVE != 1)
                {
                    valid = false;
                    MessageUtil.SetMessage(param, Message.Enum.NOT_ISACTIVE);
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
