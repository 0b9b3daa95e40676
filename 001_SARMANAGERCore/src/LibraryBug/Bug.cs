/*
 * Lists the bug codes used across the checks and factories. BugUtil records a member's name
 * through ToString, so renaming a member changes the string stored on the CommonParam.
 * SAR_DAO_OFFLINE is the code both shown factories record when they build no behaviour.
 */
namespace SAR.LibraryBug
{
    /// <summary>
    /// Bug codes that BugUtil records on the CommonParam.
    /// </summary>
    public class Bug
    {
        public enum Enum
        {
            SAR_DAO_OFFLINE,
            SA_TA_TUNG_00003,
            SAR_FORM_KHONG_TON_TAI,
            PM_SARPM_00045,
            TruongDuLieuBatBuoc,
            SarPrintLogCheck_KhongTonTai,
            SarReportTemplateCheck_KhongTonTai,
            SarReportTypeCheck_DaTonTaiII,
            SarReportTypeCheck_KhongTonTai,
            SarReportTypeGroupCheck_DaTonTaiII,
            SarReportTypeGroupCheck_KhongTonTai,
            SarRetyFofiCheck_DaTonTaiII,
            SarRetyFofiCheck_KhongTonTai,
            SarUserReportTypeCheck_DaTonTaiII,
            SarUserReportTypeCheck_KhongTonTai
        }
    }
}
