/*
 * Tests SarPrintLogBO's three Create overloads (single SDO, list of SDOs, and entity), plus Get
 * and Delete. Stored reads rows back with raw SQL by UNIQUE_CODE, so these checks do not depend on
 * the BO's own reads.
 */
using SAR.DAO.Sql;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarPrintLog;
using SAR.SDO;
using System.Collections.Generic;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarPrintLogBOTest
    {
        private static SAR_PRINT_LOG Stored(string uniqueCode)
        {
            // The missing-print-type test expects this lookup to return null when no row matches.
            return new SqlDAO().GetSqlSingle<SAR_PRINT_LOG>("SELECT * FROM SAR_PRINT_LOG WHERE UNIQUE_CODE = @p0", uniqueCode);
        }

        [Fact]
        public void CreateRecordsPrints()
        {
            var bo = new SarPrintLogBO();
            string code = TestDb.Code();
            // An empty LogginName is expected to become "tester", the login that SarReportBOTest
            // treats as the current user. The 2500-character content is expected to be stored cut
            // down to 2000 characters.
            Assert.True(bo.Create(new SarPrintLogSDO { PrintTypeCode = "PT", LogginName = "", UniqueCode = code, DataContent = new string('x', 2500) }));
            var row = Stored(code);
            Assert.Equal("tester", row.LOGINNAME);
            Assert.Equal(2000, row.DATA_CONTENT.Length);

            string listCode = TestDb.Code();
            // The list overload keeps the given login, NumOrder and PrintReason.
            Assert.True(bo.Create(new List<SarPrintLogSDO> { new SarPrintLogSDO { PrintTypeCode = "PT", LogginName = "nurse", UniqueCode = listCode, NumOrder = 2, PrintReason = "copy" } }));
            var listRow = Stored(listCode);
            Assert.Equal("nurse", listRow.LOGINNAME);
            Assert.Equal(2, listRow.NUM_ORDER);
            Assert.Equal("copy", listRow.PRINT_REASON);

            var entry = new SAR_PRINT_LOG { PRINT_TYPE_CODE = "PT", UNIQUE_CODE = TestDb.Code() };
            Assert.True(bo.Create(entry));
            Assert.NotNull(Stored(entry.UNIQUE_CODE));
            // The same BO ran all three creates, and its param collected no bug codes.
            Assert.Empty(bo.param.BugCodes);
        }

        [Fact]
        public void MissingPrintTypeCodeIsNotRecorded()
        {
            var bo = new SarPrintLogBO();
            string code = TestDb.Code();
            // Without PrintTypeCode, Create returns false, adds a message, and writes no row.
            Assert.False(bo.Create(new SarPrintLogSDO { LogginName = "nurse", UniqueCode = code }));
            Assert.Contains("HeThongKhongNhanDuocKetQua", bo.param.Messages);
            Assert.Null(Stored(code));
        }

        [Fact]
        public void GetReadsByIdAndUnknownIdGivesNull()
        {
            var row = TestDb.Insert(new SAR_PRINT_LOG { PRINT_TYPE_CODE = "PT", UNIQUE_CODE = TestDb.Code() });
            var bo = new SarPrintLogBO();
            Assert.Equal(row.UNIQUE_CODE, bo.Get<SAR_PRINT_LOG>(row.ID).UNIQUE_CODE);
            // An unknown id gives null rather than an exception.
            Assert.Null(bo.Get<SAR_PRINT_LOG>(long.MaxValue));
        }

        [Fact]
        public void DeleteRemovesOnlyUnlockedRow()
        {
            var bo = new SarPrintLogBO();
            var open = TestDb.Insert(new SAR_PRINT_LOG { UNIQUE_CODE = TestDb.Code() });
            Assert.True(bo.Delete(open));
            Assert.Null(bo.Get<SAR_PRINT_LOG>(open.ID));

            // IS_ACTIVE = 0 makes this row locked, and Delete refuses it with a message.
            var locked = TestDb.Insert(new SAR_PRINT_LOG { UNIQUE_CODE = TestDb.Code(), IS_ACTIVE = 0 });
            Assert.False(bo.Delete(locked));
            Assert.Contains("NOT_ISACTIVE", bo.param.Messages);
            Assert.NotNull(bo.Get<SAR_PRINT_LOG>(locked.ID));
        }
    }
}
