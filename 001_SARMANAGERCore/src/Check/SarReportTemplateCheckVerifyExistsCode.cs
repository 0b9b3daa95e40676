/*
 * Asks the report template DAO whether code is already in use, passing the nullable id through as
 * given. A code in use records ExistsCodeWarning and returns false. An exception is logged, sets
 * HasException and also returns false, so the CommonParam shows which case happened.
 */
using SAR.MANAGER.Base;
using Inventec.Core;
using SAR.LibraryMessage;
using Inventec.Common.Logging;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Kiểm tra mã đã được dùng chưa (thêm/sửa)
    /// </summary>
    internal class SarReportTemplateCheckVerifyExistsCode
    {
        internal static bool Verify(CommonParam param, string code, long? id)
        {
            bool result = true;
            try
            {
                bool exists = DAOWorker.SarReportTemplateDAO.ExistsCode(code, id);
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
