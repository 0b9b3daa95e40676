using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarReportTypeGroup.Get;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.LibraryMessage;
using Inventec.Common.Logging;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Xử lý Trùng dữ liệu nếu thỏa mãn (thêm/sửa)
    ///  - create (add)
    ///  - update (edit)
    /// </summary>
    internal class SarReportTypeGroupCheckVerifyExistsCode
    {
        /// <summary>
        /// Kiểm tra tính tồn tại của mã
        /// </summary>
        internal static bool Verify(CommonParam param, string code, long? id)
        {
            bool result = true;
            try
            {
                bool exists = DAOWorker.SarReportTypeGroupDAO.ExistsCode(code, id);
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
