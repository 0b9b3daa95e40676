/*
 * Requires a non-null form data row with a positive FORM_ID and a KEY. The rules run in order and
 * the first failure throws ArgumentNullException, so only one TruongDuLieuBatBuoc is recorded per
 * call. Other exceptions set HasException instead.
 */
using SAR.MANAGER.Base;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Check dữ liệu hợp lệ: các trường bắt buộc phải có
    /// </summary>
    internal class SarFormDataCheckVerifyValidData
    {
        internal static bool Verify(CommonParam param, SAR_FORM_DATA data)
        {
            bool valid = true;
            try
            {
                if (data == null) throw new ArgumentNullException("data");
                if (data.FORM_ID <= 0) throw new ArgumentNullException("FORM_ID");
                // Only a null or empty KEY fails; a KEY made of spaces passes this check.
                if (String.IsNullOrEmpty(data.KEY)) throw new ArgumentNullException("KEY");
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
