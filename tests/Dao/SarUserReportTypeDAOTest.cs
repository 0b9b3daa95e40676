/*
 * Changes the LOGINNAME of a user report type row through UpdateList. It then checks that
 * TruncateList refuses an empty list and removes the row when given it.
 */
using SAR.DAO.SarUserReportType;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarUserReportTypeDAOTest
    {
        [Fact]
        public void UpdatesAndTruncatesUserReportTypes()
        {
            var dao = new SarUserReportTypeDAO();
            var type = TestDb.Insert(new SAR_REPORT_TYPE { REPORT_TYPE_CODE = TestDb.Code(), REPORT_TYPE_NAME = "Loai" });
            var row = TestDb.Insert(new SAR_USER_REPORT_TYPE { LOGINNAME = "a", REPORT_TYPE_ID = type.ID });
            row.LOGINNAME = "b";
            Assert.True(dao.UpdateList(new List<SAR_USER_REPORT_TYPE> { row }));
            // An empty list returns false rather than succeeding with nothing to do.
            Assert.False(dao.TruncateList(new List<SAR_USER_REPORT_TYPE>()));
            Assert.True(dao.TruncateList(new List<SAR_USER_REPORT_TYPE> { row }));
            Assert.Null(dao.GetById(row.ID, new SarUserReportTypeSO()));
        }
    }
}
