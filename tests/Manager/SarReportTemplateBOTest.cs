/*
 * Tests SarReportTemplateBO's create checks for required data and free codes, delete of unlocked
 * rows only, file download, and keyword and report-type search. The New helper builds unsaved
 * templates with a given code. Some tests reuse one BO, so its param collects messages across
 * calls.
 */
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarReportTemplate;
using SAR.MANAGER.Core.SarReportTemplate.Get;
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarReportTemplateBOTest
    {
        /// <summary>
        /// The default report type id is one these tests never insert. Only the search test passes
        /// a real report type id.
        /// </summary>
        private static SAR_REPORT_TEMPLATE New(string code, long typeId = 999999999)
        {
            return new SAR_REPORT_TEMPLATE { REPORT_TEMPLATE_CODE = code, REPORT_TEMPLATE_NAME = "Mau", REPORT_TYPE_ID = typeId };
        }

        [Fact]
        public void CreateChecksDataAndCode()
        {
            var bo = new SarReportTemplateBO();
            var t = New(TestDb.Code());
            t.CREATOR = "";
            Assert.True(bo.Create(t));
            // Create is expected to replace a blank CREATOR on the passed object with the current
            // login.
            Assert.Equal("tester", t.CREATOR);
            Assert.True(bo.Create(new List<SAR_REPORT_TEMPLATE> { New(TestDb.Code()), New(TestDb.Code()) }));

            var refused = new SarReportTemplateBO();
            // A list holding one used code fails as a whole with the exists-code message.
            Assert.False(refused.Create(new List<SAR_REPORT_TEMPLATE> { New(t.REPORT_TEMPLATE_CODE) }));
            Assert.Contains("ExistsCodeWarning", refused.param.Messages);
            // This second refusal on the same BO adds the required-field code next to the earlier
            // message.
            Assert.False(refused.Create(new SAR_REPORT_TEMPLATE { REPORT_TYPE_ID = 1 }));
            Assert.Contains("TruongDuLieuBatBuoc", refused.param.BugCodes);
        }

        [Fact]
        public void DeleteRemovesOnlyUnlockedTemplate()
        {
            var bo = new SarReportTemplateBO();
            var open = TestDb.Insert(New(TestDb.Code()));
            Assert.True(bo.Delete(open));
            // After the delete, a search by the template's id is expected to return an empty list.
            Assert.Empty(bo.Get<List<SAR_REPORT_TEMPLATE>>(new SarReportTemplateFilterQuery { ID = open.ID }));

            var locked = New(TestDb.Code());
            locked.IS_ACTIVE = 0;
            TestDb.Insert(locked);
            Assert.False(bo.Delete(locked));
            Assert.Contains("NOT_ISACTIVE", bo.param.Messages);
        }

        [Fact]
        public void DownloadReturnsStoredFile()
        {
            var t = New(TestDb.Code());
            // Download is expected to read the file that REPORT_TEMPLATE_URL names and return its
            // bytes. The test decodes them as UTF-8.
            t.REPORT_TEMPLATE_URL = "template.txt";
            TestDb.Insert(t);
            var bo = new SarReportTemplateBO();
            Assert.Equal("Mau bao cao", Encoding.UTF8.GetString(bo.Download(t.ID).ToArray()));
            // An unknown id gives null and records a bug code on the same param.
            Assert.Null(bo.Download(long.MaxValue));
            Assert.Contains("SA_TA_TUNG_00003", bo.param.BugCodes);
        }

        [Fact]
        public void SearchFiltersByKeyWordAndReportType()
        {
            var type = TestDb.Insert(new SAR_REPORT_TYPE { REPORT_TYPE_CODE = TestDb.Code(), REPORT_TYPE_NAME = "Loai" });
            string word = TestDb.Code();
            var a = TestDb.Insert(New(word + "a", type.ID));
            TestDb.Insert(New(TestDb.Code(), type.ID));
            var bo = new SarReportTemplateBO();
            // Both templates have the report type, but only a's code contains the word. The
            // uppercased keyword still matches it.
            var found = bo.Get<List<SAR_REPORT_TEMPLATE>>(new SarReportTemplateFilterQuery { KEY_WORD = word.ToUpper(), REPORT_TYPE_ID = type.ID });
            Assert.Equal(a.ID, Assert.Single(found).ID);

            var view = bo.Get<List<V_SAR_REPORT_TEMPLATE>>(new SarReportTemplateViewFilterQuery { REPORT_TYPE_ID = type.ID });
            Assert.Equal(2, view.Count);
            // The view carries the report type's code on each template row.
            Assert.All(view, v => Assert.Equal(type.REPORT_TYPE_CODE, v.REPORT_TYPE_CODE));
            // The keyword matches only a's code, so exactly one view row comes back.
            Assert.Single(bo.Get<List<V_SAR_REPORT_TEMPLATE>>(new SarReportTemplateViewFilterQuery { KEY_WORD = word }));
        }
    }
}
