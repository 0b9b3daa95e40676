/*
 * Returns true only when the report status with this id exists and its IS_ACTIVE is 1. The loaded
 * row serves only for this test and is not handed back. A missing row records PM_SARPM_00045 and
 * an inactive one records NOT_ISACTIVE. An exception is logged, sets HasException and returns
 * false.
 */
using Inventec.Common.Logging;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarReportStt.Get;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryMessage;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Xử lý kiểm tra trạng thái KHÓA MỞ
    ///  - Trường IS_ACTIVE = 1 thì hợp lệ
    /// </summary>
    internal class SarReportSttCheckVerifyIsUnlock
    {
        internal static bool Verify(CommonParam param, long id)
        {
            bool valid = true;
            try
            {
                SAR_REPORT_STT raw = DAOWorker.SarReportSttDAO.GetById(id, new SarReportSttFilterQuery().Query());
                if (raw == null)
                {
                    valid = false;
                    BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.PM_SARPM_00045);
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
