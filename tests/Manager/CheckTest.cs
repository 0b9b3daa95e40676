/*
 * Exercises the static Verify checks for report type groups, user report types, report types and
 * SAR_RETY_FOFI links, along with the BO searches they rely on, against rows inserted through
 * TestDb. Most tests pass one CommonParam through several checks in a row. Their closing BugCodes
 * and Messages assertions compare whole sequences, so they hold the combined output of every
 * failing call before them. Adding, removing or reordering a check changes those expected lists.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.Check;
using SAR.MANAGER.Core.SarReportTypeGroup;
using SAR.MANAGER.Core.SarReportTypeGroup.Get;
using SAR.MANAGER.Core.SarUserReportType;
using SAR.MANAGER.Core.SarUserReportType.Get;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Manager
{
    public class CheckTest
    {
        [Fact]
        public void ReportTypeGroupSearchAndChecks()
        {
            // The fresh code serves two purposes: it is the search keyword, and it is the code
            // that the exists-code check tests.
            string code = TestDb.Code();
            var group = TestDb.Insert(new SAR_REPORT_TYPE_GROUP { REPORT_TYPE_GROUP_CODE = code, REPORT_TYPE_GROUP_NAME = "Nhom" });
            // IS_ACTIVE = 0 makes this group the locked member of the id list checked further
            // down.
            var locked = TestDb.Insert(new SAR_REPORT_TYPE_GROUP { REPORT_TYPE_GROUP_CODE = TestDb.Code(), IS_ACTIVE = 0 });
            var bo = new SarReportTypeGroupBO();
            // Single throws if the keyword matches more than one row, so the code must be unique
            // to this run.
            Assert.Equal(group.ID, bo.Get<List<SAR_REPORT_TYPE_GROUP>>(new SarReportTypeGroupFilterQuery { KEY_WORD = code }).Single().ID);
            Assert.Equal(code, bo.Get<SAR_REPORT_TYPE_GROUP>(group.ID).REPORT_TYPE_GROUP_CODE);
            var param = new CommonParam();
            Assert.True(SarReportTypeGroupCheckVerifyId.Verify(param, group.ID));
            // This passes because the code's owner is the id being checked. The same code with a
            // null id fails further down because it is then taken.
            Assert.True(SarReportTypeGroupCheckVerifyExistsCode.Verify(param, code, group.ID));
            // long.MaxValue stands for an id that no inserted row has.
            Assert.False(SarReportTypeGroupCheckVerifyId.Verify(param, long.MaxValue));
            Assert.False(SarReportTypeGroupCheckVerifyIsUnlock.Verify(param, long.MaxValue));
            // The list contains one open id and one locked id, and the whole list fails.
            Assert.False(SarReportTypeGroupCheckVerifyIsUnlock.Verify(param, new List<long> { group.ID, locked.ID }));
            Assert.False(SarReportTypeGroupCheckVerifyExistsCode.Verify(param, code, null));
            Assert.Equal(new[] { "SarReportTypeGroupCheck_DaTonTaiII", "SarReportTypeGroupCheck_KhongTonTai" }, param.BugCodes);
            Assert.Equal(new[] { "NOT_ISACTIVE", "ExistsCodeWarning" }, param.Messages);
        }

        [Fact]
        public void UserReportTypeSearchAndDeleteCheck()
        {
            var type = TestDb.Insert(new SAR_REPORT_TYPE { REPORT_TYPE_CODE = TestDb.Code(), REPORT_TYPE_NAME = "Loai" });
            string login = "User" + TestDb.Code();
            var link = TestDb.Insert(new SAR_USER_REPORT_TYPE { LOGINNAME = login, REPORT_TYPE_ID = type.ID });
            var bo = new SarUserReportTypeBO();
            // The login is uppercased here and lowercased for the view query below, yet both find
            // the row. The LOGINNAME filters are therefore expected to ignore case.
            Assert.Equal(link.ID, bo.Get<List<SAR_USER_REPORT_TYPE>>(new SarUserReportTypeFilterQuery { LOGINNAME = login.ToUpper() }).Single().ID);
            Assert.Equal(type.REPORT_TYPE_CODE, bo.Get<List<V_SAR_USER_REPORT_TYPE>>(new SarUserReportTypeViewFilterQuery { LOGINNAME = login.ToLower() }).Single().REPORT_TYPE_CODE);
            Assert.Equal(login, bo.Get<SAR_USER_REPORT_TYPE>(link.ID).LOGINNAME);
            var param = new CommonParam();
            Assert.True(SarUserReportTypeCheckVerifyValidData.VerifyDelete(param, new List<SAR_USER_REPORT_TYPE> { link }));
            // An empty link has none of its fields set, so it fails with the required-field code.
            // That code is the only one this param collects.
            Assert.False(SarUserReportTypeCheckVerifyValidData.VerifyDelete(param, new List<SAR_USER_REPORT_TYPE> { new SAR_USER_REPORT_TYPE() }));
            Assert.Equal(new[] { "TruongDuLieuBatBuoc" }, param.BugCodes);
        }

        [Fact]
        public void ReportTypeChecks()
        {
            var locked = TestDb.Insert(new SAR_REPORT_TYPE { REPORT_TYPE_CODE = TestDb.Code(), IS_ACTIVE = 0 });
            var param = new CommonParam();
            // VerifyId passes for a locked row, so it checks only that the id exists.
            Assert.True(SarReportTypeCheckVerifyId.Verify(param, locked.ID));
            Assert.False(SarReportTypeCheckVerifyId.Verify(param, long.MaxValue));
            Assert.False(SarReportTypeCheckVerifyIsUnlock.Verify(param, long.MaxValue));
            // The same locked row fails IsUnlock. Its message is the only entry expected in
            // Messages.
            Assert.False(SarReportTypeCheckVerifyIsUnlock.Verify(param, new List<long> { locked.ID }));
            Assert.Equal(new[] { "SarReportTypeCheck_DaTonTaiII", "SarReportTypeCheck_KhongTonTai" }, param.BugCodes);
            Assert.Equal(new[] { "NOT_ISACTIVE" }, param.Messages);
        }

        [Fact]
        public void RetyFofiNeedsReportTypeAndFormField()
        {
            // Only the two id fields are set; this test inserts no report type or form field rows.
            var link = TestDb.Insert(new SAR_RETY_FOFI { REPORT_TYPE_ID = 1, FORM_FIELD_ID = 1 });
            var param = new CommonParam();
            Assert.True(SarRetyFofiCheckVerifyId.Verify(param, link.ID));
            Assert.True(SarRetyFofiCheckVerifyIsUnlock.Verify(param, link.ID));
            Assert.True(SarRetyFofiCheckVerifyValidData.Verify(param, link));
            // Each of the two links lacks one id, so each adds the same bug code, and it appears
            // twice.
            Assert.False(SarRetyFofiCheckVerifyValidData.Verify(param, new SAR_RETY_FOFI { FORM_FIELD_ID = 1 }));
            Assert.False(SarRetyFofiCheckVerifyValidData.Verify(param, new SAR_RETY_FOFI { REPORT_TYPE_ID = 1 }));
            Assert.Equal(new[] { "TruongDuLieuBatBuoc", "TruongDuLieuBatBuoc" }, param.BugCodes);
        }
    }
}
