/*
 * Two tests on SarReportSttDAO. In the first, a status removed with Delete disappears from Get,
 * GetById and ExistsCode, which frees its code. In the second, TruncateList removes the row
 * itself.
 */
using Inventec.Core;
using SAR.DAO.SarReportStt;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarReportSttDAOTest
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own DAO.
        /// </summary>
        private readonly SarReportSttDAO dao = new SarReportSttDAO();

        [Fact]
        public void SoftDeletedStatusIsHiddenAndFreesItsCode()
        {
            string code = TestDb.Code();
            var stt = new SAR_REPORT_STT { REPORT_STT_CODE = code, REPORT_STT_NAME = "Cho duyet" };
            Assert.True(dao.Create(stt));
            Assert.False(dao.ExistsCode(code, stt.ID));
            Assert.True(dao.ExistsCode(code, null));
            Assert.Equal(stt.ID, dao.GetByCode(code, new SarReportSttSO()).ID);
            Assert.True(dao.Delete(stt));
            var search = new SarReportSttSO();
            search.listSarReportSttExpression.Add(o => o.REPORT_STT_CODE == code);
            Assert.Empty(dao.Get(search, new CommonParam()));
            Assert.Null(dao.GetById(stt.ID, new SarReportSttSO()));
            Assert.False(dao.ExistsCode(code, null));
        }

        [Fact]
        public void TruncateListRemovesRows()
        {
            var stt = new SAR_REPORT_STT { REPORT_STT_CODE = TestDb.Code() };
            Assert.True(dao.CreateList(new List<SAR_REPORT_STT> { stt }));
            Assert.True(dao.IsUnLock(stt.ID));
            Assert.True(dao.TruncateList(new List<SAR_REPORT_STT> { stt }));
            var withDeleted = new SarReportSttSO();
            // Clearing the expression list removes any filter the SO starts with, so a null result
            // means the row is gone, not merely hidden.
            withDeleted.listSarReportSttExpression.Clear();
            Assert.Null(dao.GetById(stt.ID, withDeleted));
        }
    }
}
