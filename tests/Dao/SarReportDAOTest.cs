/*
 * Checks that SarReportDAO's view joins the report status name and that the code dictionary holds
 * a searched code. Once IS_DELETE is set to 1 through UpdateList, the report is hidden from
 * GetById, GetViewById and GetView, while Truncate still removes it.
 */
using Inventec.Core;
using SAR.DAO.SarReport;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarReportDAOTest
    {
        [Fact]
        public void ViewJoinsNamesAndHidesDeletedReports()
        {
            var dao = new SarReportDAO();
            // The status is inserted first so REPORT_STT_ID points at a real row whose name the
            // view can join.
            var stt = TestDb.Insert(new SAR_REPORT_STT { REPORT_STT_CODE = TestDb.Code(), REPORT_STT_NAME = "Hoan thanh" });
            string code = TestDb.Code();
            var report = TestDb.Insert(new SAR_REPORT { REPORT_CODE = code, REPORT_NAME = "Bao cao", REPORT_STT_ID = stt.ID });
            Assert.Equal("Hoan thanh", dao.GetViewByCode(code, new SarReportSO()).REPORT_STT_NAME);
            var byCode = new SarReportSO();
            byCode.listSarReportExpression.Add(o => o.REPORT_CODE == code);
            Assert.True(dao.GetDicByCode(byCode, new CommonParam()).ContainsKey(code));
            report.IS_DELETE = 1;
            Assert.True(dao.UpdateList(new List<SAR_REPORT> { report }));
            Assert.Null(dao.GetById(report.ID, new SarReportSO()));
            Assert.Null(dao.GetViewById(report.ID, new SarReportSO()));
            var search = new SarReportSO();
            search.listVSarReportExpression.Add(o => o.REPORT_CODE == code);
            Assert.Empty(dao.GetView(search, new CommonParam()));
            Assert.True(dao.Truncate(report));
        }
    }
}
