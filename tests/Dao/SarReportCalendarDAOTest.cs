/*
 * Covers SarReportCalendarDAO on a row inserted through TestDb. Update persists IS_DONE, and
 * DeleteList fails and changes nothing while any listed row is unknown. It succeeds for the real
 * row alone, and Delete of a row already truncated returns false.
 */
using Inventec.Core;
using SAR.DAO.SarReportCalendar;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarReportCalendarDAOTest
    {
        [Fact]
        public void UpdatesDeletesAndTruncatesCalendars()
        {
            var dao = new SarReportCalendarDAO();
            string code = TestDb.Code();
            var calendar = TestDb.Insert(new SAR_REPORT_CALENDAR { REPORT_CALENDAR_CODE = code, EXECUTE_TIME = 20260101000000 });
            calendar.IS_DONE = 1;
            Assert.True(dao.Update(calendar));
            Assert.Equal((short)1, dao.GetByCode(code, new SarReportCalendarSO()).IS_DONE);
            // The extra row with ID -1 must make the whole call fail; the next check shows the
            // real row was left readable.
            Assert.False(dao.DeleteList(new List<SAR_REPORT_CALENDAR> { calendar, new SAR_REPORT_CALENDAR { ID = -1 } }));
            Assert.NotNull(dao.GetById(calendar.ID, new SarReportCalendarSO()));
            Assert.True(dao.DeleteList(new List<SAR_REPORT_CALENDAR> { calendar }));
            Assert.Null(dao.GetById(calendar.ID, new SarReportCalendarSO()));
            Assert.True(dao.TruncateList(new List<SAR_REPORT_CALENDAR> { calendar }));
            Assert.False(dao.Delete(calendar));
        }
    }
}
