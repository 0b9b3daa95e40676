/*
 * Checks which reports SarReportBO returns from the plain list and from the V_SAR_REPORT view. The
 * view is expected to show only reports the current login, "tester", created, marked public, or is
 * named in JSON_READER. The last test blanks that login through reflection and restores it in
 * finally, so tests that run afterwards keep their user.
 */
using Inventec.Token.ResourceSystem;
using SAR.EFMODEL.DataModels;
using SAR.Filter;
using SAR.MANAGER.Core.SarReport;
using SAR.MANAGER.Core.SarReport.Get;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarReportBOTest
    {
        private static SAR_REPORT Report(string creator, short isPublic = 0, string reader = null)
        {
            return TestDb.Insert(new SAR_REPORT { REPORT_CODE = TestDb.Code(), CREATOR = creator, IS_PUBLIC = isPublic, JSON_READER = reader });
        }

        [Fact]
        public void GetListsReportsAndViewsOnlyWhatTheUserMaySee()
        {
            SAR_REPORT own = Report("tester"), pub = Report("other", 1), shared = Report("other", 0, "[\"tester\"]"), hidden = Report("other");
            // "tester2" contains "tester", yet this report is expected to stay hidden. A reader
            // entry must therefore match the whole name.
            SAR_REPORT sharedWithLongerName = Report("other", 0, "[\"tester2\"]");
            var ids = new List<long> { own.ID, pub.ID, shared.ID, hidden.ID, sharedWithLongerName.ID };
            var bo = new SarReportBO();
            // The plain list applies no visibility rule and returns all five rows.
            Assert.Equal(ids, bo.Get<List<SAR_REPORT>>(new SarReportFilterQuery { IDs = ids }).Select(o => o.ID));
            Assert.Empty(bo.Get<List<SAR_REPORT>>(new SarReportFilterQuery { IDs = ids, CREATOR = "nobody" }));
            var seen = new[] { own.ID, pub.ID, shared.ID };
            Assert.Equal(seen, View(ids, null));
            Assert.Equal(new[] { own.ID }, View(ids, SarReportViewFilter.FilterModeEnum.OWN));
            // PUBLIC mode returns the public report and the one shared with tester, and leaves out
            // tester's own.
            Assert.Equal(new[] { pub.ID, shared.ID }, View(ids, SarReportViewFilter.FilterModeEnum.PUBLIC));
            Assert.Equal(seen, View(ids, SarReportViewFilter.FilterModeEnum.ALL));
            // Setting IS_EXCLUDE_FILTER_BY_LOGINNAME to true drops the visibility rule, so all
            // five ids come back.
            Assert.Equal(ids, View(ids, null, true));
        }

        [Fact]
        public void ViewGivesNothingWithoutASignedInUser()
        {
            long id = Report("tester", 1).ID;
            // This reads a private static field by name, so renaming loginName in
            // ResourceTokenManager breaks the test.
            FieldInfo login = typeof(ResourceTokenManager).GetField("loginName", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = login.GetValue(null);
            try
            {
                login.SetValue(null, "");
                // With an empty login, not even a public report created by tester is visible.
                Assert.Empty(View(new List<long> { id }, null));
            }
            finally
            {
                login.SetValue(null, saved);
            }
        }

        private static IEnumerable<long> View(List<long> ids, SarReportViewFilter.FilterModeEnum? mode, bool? exclude = null)
        {
            var filter = new SarReportViewFilterQuery { IDs = ids, FilterMode = mode, IS_EXCLUDE_FILTER_BY_LOGINNAME = exclude };
            return new SarReportBO().Get<List<V_SAR_REPORT>>(filter).Select(o => o.ID).ToList();
        }
    }
}
