/*
 * Covers SarReportSttBO's create, update, lock-toggle and delete rules, and its get filters. The
 * Stt helper inserts statuses with fresh codes and a chosen IS_ACTIVE. One test deletes a row
 * directly through SarReportSttDAO and then checks that the BO no longer returns it.
 */
using SAR.DAO.SarReportStt;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarReportStt;
using SAR.MANAGER.Core.SarReportStt.Get;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarReportSttBOTest
    {
        private static SAR_REPORT_STT Stt(short active = 1)
        {
            return TestDb.Insert(new SAR_REPORT_STT { REPORT_STT_CODE = TestDb.Code(), REPORT_STT_NAME = "Cho duyet", IS_ACTIVE = active });
        }

        [Fact]
        public void GetFiltersAndHidesDeletedRows()
        {
            SAR_REPORT_STT live = Stt(), gone = Stt();
            // This delete bypasses the BO, so the test checks how its reads treat a row removed at
            // the DAO level.
            new SarReportSttDAO().Delete(gone);
            var bo = new SarReportSttBO();
            var ids = new List<long> { live.ID, gone.ID };
            Assert.Equal(new[] { live.ID }, bo.Get<List<SAR_REPORT_STT>>(new SarReportSttFilterQuery { IDs = ids }).Select(o => o.ID));
            // Filtering on IS_ACTIVE = 0 over the same ids also returns nothing, since live is
            // active and gone is expected to stay hidden.
            Assert.Empty(bo.Get<List<SAR_REPORT_STT>>(new SarReportSttFilterQuery { IDs = ids, IS_ACTIVE = 0 }));
            Assert.Equal(live.REPORT_STT_CODE, bo.Get<SAR_REPORT_STT>(live.ID).REPORT_STT_CODE);
            Assert.Null(bo.Get<SAR_REPORT_STT>(gone.ID));
        }

        [Fact]
        public void CreateNeedsValidDataAndAFreeCode()
        {
            var stt = new SAR_REPORT_STT { REPORT_STT_CODE = TestDb.Code(), REPORT_STT_NAME = "Moi" };
            Assert.True(new SarReportSttBO().Create(stt));
            var taken = new SarReportSttBO();
            // Reusing a code that is already stored makes Create fail with the exists-code
            // message.
            Assert.False(taken.Create(new SAR_REPORT_STT { REPORT_STT_CODE = stt.REPORT_STT_CODE, REPORT_STT_NAME = "Khac" }));
            Assert.Contains("ExistsCodeWarning", taken.param.Messages);
            var noName = new SarReportSttBO();
            // A status with a code but no name fails with the required-field code.
            Assert.False(noName.Create(new SAR_REPORT_STT { REPORT_STT_CODE = TestDb.Code() }));
            Assert.Contains("TruongDuLieuBatBuoc", noName.param.BugCodes);
        }

        [Fact]
        public void UpdateNeedsValidDataUnlockedRowAndOwnCode()
        {
            SAR_REPORT_STT stt = Stt(), other = Stt(), locked = Stt(0);
            stt.REPORT_STT_NAME = "Da duyet";
            Assert.True(new SarReportSttBO().Update(stt));
            Assert.Equal("Da duyet", new SarReportSttBO().Get<SAR_REPORT_STT>(stt.ID).REPORT_STT_NAME);
            // Switching stt to other's code makes the update clash with a code owned by a
            // different id.
            stt.REPORT_STT_CODE = other.REPORT_STT_CODE;
            var taken = new SarReportSttBO();
            Assert.False(taken.Update(stt));
            Assert.Contains("ExistsCodeWarning", taken.param.Messages);
            var lockedBo = new SarReportSttBO();
            Assert.False(lockedBo.Update(locked));
            Assert.Contains("NOT_ISACTIVE", lockedBo.param.Messages);
            var noName = new SarReportSttBO();
            // This status keeps other's own id and code but has no name, and it fails with the
            // required-field code.
            Assert.False(noName.Update(new SAR_REPORT_STT { ID = other.ID, REPORT_STT_CODE = other.REPORT_STT_CODE }));
            Assert.Contains("TruongDuLieuBatBuoc", noName.param.BugCodes);
        }

        [Fact]
        public void ChangeLockTogglesAndRejectsUnknownId()
        {
            SAR_REPORT_STT stt = Stt();
            Assert.True(new SarReportSttBO().ChangeLock(stt));
            Assert.Equal((short)0, new SarReportSttBO().Get<SAR_REPORT_STT>(stt.ID).IS_ACTIVE);
            var unknown = new SarReportSttBO();
            Assert.False(unknown.ChangeLock(new SAR_REPORT_STT { ID = long.MaxValue }));
            // An unknown id makes ChangeLock fail with a bug code specific to this entity.
            Assert.Contains("PM_SARPM_00045", unknown.param.BugCodes);
        }

        [Fact]
        public void DeleteRemovesOnlyUnlockedRows()
        {
            SAR_REPORT_STT open = Stt(), locked = Stt(0);
            Assert.True(new SarReportSttBO().Delete(open));
            Assert.Null(new SarReportSttBO().Get<SAR_REPORT_STT>(open.ID));
            var bo = new SarReportSttBO();
            Assert.False(bo.Delete(locked));
            Assert.Contains("NOT_ISACTIVE", bo.param.Messages);
            // The locked row is still readable after the refused delete.
            Assert.NotNull(bo.Get<SAR_REPORT_STT>(locked.ID));
        }
    }
}
