/*
 * Tests the read filters of four BOs: SarPrintBO, SarPrintTypeBO, SarPrintTypeCfgBO and
 * SarReportCalendarBO. The helpers Type, Cfg and Calendar insert rows carrying the values those
 * filters select on. Every query is narrowed to the test's own ids or fresh codes, so other rows
 * in the database do not show up in the results.
 */
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarPrint;
using SAR.MANAGER.Core.SarPrint.Get;
using SAR.MANAGER.Core.SarPrintType;
using SAR.MANAGER.Core.SarPrintType.Get;
using SAR.MANAGER.Core.SarPrintTypeCfg;
using SAR.MANAGER.Core.SarPrintTypeCfg.Get;
using SAR.MANAGER.Core.SarReportCalendar;
using SAR.MANAGER.Core.SarReportCalendar.Get;
using SAR.Filter;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarPrintBOTest
    {
        private static SAR_PRINT_TYPE Type(string token)
        {
            string code = TestDb.Code();
            // The code and the file pattern come from one fresh code, so each can identify a
            // single type. The token goes only into the name.
            return TestDb.Insert(new SAR_PRINT_TYPE { PRINT_TYPE_CODE = code, PRINT_TYPE_NAME = "Phieu " + token, FILE_PATTERN = code + ".xlsx" });
        }

        [Fact]
        public void GetPrintsByIdsAndPrintType()
        {
            SAR_PRINT_TYPE t1 = Type("a"), t2 = Type("b");
            SAR_PRINT p1 = TestDb.Insert(new SAR_PRINT { PRINT_TYPE_ID = t1.ID }), p2 = TestDb.Insert(new SAR_PRINT { PRINT_TYPE_ID = t2.ID });
            var ids = new List<long> { p1.ID, p2.ID };
            var bo = new SarPrintBO();
            Assert.Equal(ids, bo.Get<List<SAR_PRINT>>(new SarPrintFilterQuery { IDs = ids }).Select(o => o.ID));
            Assert.Equal(new[] { p1.ID }, bo.Get<List<SAR_PRINT>>(new SarPrintFilterQuery { IDs = ids, PRINT_TYPE_ID = t1.ID }).Select(o => o.ID));
            // The list form PRINT_TYPE_IDs selects the same way as the single PRINT_TYPE_ID above.
            Assert.Equal(new[] { p2.ID }, bo.Get<List<SAR_PRINT>>(new SarPrintFilterQuery { IDs = ids, PRINT_TYPE_IDs = new List<long> { t2.ID } }).Select(o => o.ID));
        }

        [Fact]
        public void GetPrintTypesByCodeFilePatternAndKeyWord()
        {
            string token = TestDb.Code();
            SAR_PRINT_TYPE t1 = Type(token), t2 = Type(token);
            var bo = new SarPrintTypeBO();
            Assert.Equal(new[] { t1.ID }, bo.Get<List<SAR_PRINT_TYPE>>(new SarPrintTypeFilterQuery { PRINT_TYPE_CODE = t1.PRINT_TYPE_CODE }).Select(o => o.ID));
            Assert.Equal(new[] { t2.ID }, bo.Get<List<SAR_PRINT_TYPE>>(new SarPrintTypeFilterQuery { FILE_PATTERN = t2.FILE_PATTERN }).Select(o => o.ID));
            // The leading space matches the space after "Phieu" in both names. The uppercase token
            // shows that matching ignores case.
            Assert.Equal(new[] { t1.ID, t2.ID }, bo.Get<List<SAR_PRINT_TYPE>>(new SarPrintTypeFilterQuery { KEY_WORD = " " + token.ToUpper() }).Select(o => o.ID));
        }

        [Fact]
        public void GetPrintTypeCfgsByExactCodesAndPrintTypeIds()
        {
            string app = TestDb.Code();
            // a gets suffix 1 and print type id 1; b gets suffix 2 and print type id 2. No print
            // type rows are inserted for these ids.
            SAR_PRINT_TYPE_CFG a = Cfg(app, "1", 1), b = Cfg(app, "2", 2);
            var bo = new SarPrintTypeCfgBO();
            var found = new System.Func<SarPrintTypeCfgFilterQuery, IEnumerable<long>>(f => bo.Get<List<SAR_PRINT_TYPE_CFG>>(f).Select(o => o.ID));
            Assert.Equal(new[] { a.ID, b.ID }, found(new SarPrintTypeCfgFilterQuery { APP_CODE__EXACT = app }));
            // Dropping the first character of the app code gives no match, so __EXACT does not
            // match part of a code.
            Assert.Empty(found(new SarPrintTypeCfgFilterQuery { APP_CODE__EXACT = app.Substring(1) }));
            // B1 and C1 exist only on a, so adding these filters narrows the result to a.
            Assert.Equal(new[] { a.ID }, found(new SarPrintTypeCfgFilterQuery { APP_CODE__EXACT = app, BRANCH_CODE__EXACT = "B1", CONTROL_CODE__EXACT = "C1" }));
            Assert.Equal(new[] { b.ID }, found(new SarPrintTypeCfgFilterQuery { APP_CODE__EXACT = app, CONTROL_PATH__EXACT = "P2", MODULE_LINK__EXACT = "M2" }));
            Assert.Equal(new[] { b.ID }, found(new SarPrintTypeCfgFilterQuery { APP_CODE__EXACT = app, PRINT_TYPE_IDs = new List<long> { 2 } }));
            Assert.Equal(new[] { a.ID }, found(new SarPrintTypeCfgFilterQuery { APP_CODE__EXACT = app, PRINT_TYPE_ID = 1 }));
        }

        private static SAR_PRINT_TYPE_CFG Cfg(string app, string n, long printTypeId)
        {
            return TestDb.Insert(new SAR_PRINT_TYPE_CFG { APP_CODE = app, BRANCH_CODE = "B" + n, CONTROL_CODE = "C" + n, CONTROL_PATH = "P" + n, MODULE_LINK = "M" + n, PRINT_TYPE_ID = printTypeId });
        }

        [Fact]
        public void GetReportCalendarsByExecuteAndScanTime()
        {
            // done has IS_DONE 1, open has IS_DONE null, and notDone has IS_DONE 0. The execute
            // times are 20200101000000 for done and notDone and 20300101000000 for open.
            SAR_REPORT_CALENDAR done = Calendar(1, 20200101000000), open = Calendar(null, 20300101000000), notDone = Calendar(0, 20200101000000);
            var ids = new List<long> { done.ID, open.ID, notDone.ID };
            var bo = new SarReportCalendarBO();
            // The lambda sets IDs on every query, so each filter runs over these three rows only.
            var found = new System.Func<SarReportCalendarFilterQuery, IEnumerable<long>>(f => { f.IDs = ids; return bo.Get<List<SAR_REPORT_CALENDAR>>(f).Select(o => o.ID); });
            Assert.Equal(new[] { done.ID }, found(new SarReportCalendarFilterQuery { EXECUTE = SarReportCalendarFilter.ExecuteEnum.IS_DONE }));
            // NOT_YET returns both the null and the 0 row.
            Assert.Equal(new[] { open.ID, notDone.ID }, found(new SarReportCalendarFilterQuery { EXECUTE = SarReportCalendarFilter.ExecuteEnum.NOT_YET }));
            // A scan time of 20250101000000 returns the two rows that execute in 2020, whatever
            // their IS_DONE value. It leaves out open, which executes in 2030.
            Assert.Equal(new[] { done.ID, notDone.ID }, found(new SarReportCalendarFilterQuery { SCAN_TIME = 20250101000000 }));
        }

        private static SAR_REPORT_CALENDAR Calendar(short? isDone, long executeTime)
        {
            return TestDb.Insert(new SAR_REPORT_CALENDAR { REPORT_CALENDAR_CODE = TestDb.Code(), IS_DONE = isDone, EXECUTE_TIME = executeTime });
        }
    }
}
