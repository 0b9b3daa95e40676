/*
 * Asks the report status DAO whether code is already taken, passing the nullable id along
 * unchanged. A true answer records ExistsCodeWarning, and an exception is logged and sets
 * HasException. Both cases return false, so callers tell them apart by the CommonParam, not by the
 * return value.
 */
using SAR.MANAGER.Base;
using Inventec.Core;
using SAR.LibraryMessage;
using Inventec.Common.Logging;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Xử lý Trùng dữ liệu nếu thỏa mãn (thêm/sửa)
    /// </summary>
    internal class SarReportSttCheckVerifyExistsCode
    {
        internal static bool Verify(CommonParam param, string code, long? id)
        {
            bool result = true;
            try
            {
                bool exists = DAOWorker.SarReportSttDAO.ExistsCode(code, id);
                if (exists)
                {
                    MessageUtil.SetMessage(param, Message.Enum.ExistsCodeWarning);
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
                param.HasException = true;
            }
            return result;
        }
    }
}
