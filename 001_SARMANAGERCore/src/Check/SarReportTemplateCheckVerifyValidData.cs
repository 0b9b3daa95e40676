/*
 * Checks one report template or a list of them with the same rules: each item must be non-null and
 * have a REPORT_TEMPLATE_CODE and a positive REPORT_TYPE_ID. A failing rule throws
 * ArgumentNullException and is caught to record TruongDuLieuBatBuoc. Other exceptions set
 * HasException.
 */
using SAR.MANAGER.Base;
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.Check
{
    /// <summary>
    /// Check dữ liệu hợp lệ: các trường bắt buộc phải có
    /// </summary>
    internal class SarReportTemplateCheckVerifyValidData
    {
        internal static bool Verify(CommonParam param, SAR_REPORT_TEMPLATE data)
        {
            // Wrapping the template in a list means a null template reaches the item check and
            // fails as missing data.
            return Verify(param, new List<SAR_REPORT_TEMPLATE> { data });
        }

        internal static bool Verify(CommonParam param, List<SAR_REPORT_TEMPLATE> datas)
        {
            bool valid = true;
            try
            {
                if (datas == null) throw new ArgumentNullException("datas");
                // The first bad item stops the loop, so one bug code is recorded however many
                // items are bad. An empty list passes.
                foreach (var item in datas)
                {
                    if (item == null) throw new ArgumentNullException("data");
                    // Unlike the other checks, this one also rejects codes made only of
                    // whitespace.
                    if (String.IsNullOrWhiteSpace(item.REPORT_TEMPLATE_CODE)) throw new ArgumentNullException("REPORT_TEMPLATE_CODE");
                    if (item.REPORT_TYPE_ID <= 0) throw new ArgumentNullException("REPORT_TYPE_ID");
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
