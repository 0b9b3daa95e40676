/*
 * Creates a print type through SarPrintTypeDAO and checks that IsUnLock returns false for it.
 * ExistsCode sees the code unless the row's own ID is excluded, and a search by code finds the
 * row.
 */
using Inventec.Core;
using SAR.DAO.SarPrintType;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Linq;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarPrintTypeDAOTest
    {
        [Fact]
        public void CreatesPrintTypesAndChecksTheirCode()
        {
            var dao = new SarPrintTypeDAO();
            string code = TestDb.Code();
            // IS_ACTIVE = 0 is the case IsUnLock is expected to reject.
            var printType = new SAR_PRINT_TYPE { PRINT_TYPE_CODE = code, PRINT_TYPE_NAME = "Phieu in", IS_ACTIVE = 0 };
            Assert.True(dao.Create(printType));
            Assert.False(dao.IsUnLock(printType.ID));
            Assert.True(dao.ExistsCode(code, null));
            Assert.False(dao.ExistsCode(code, printType.ID));
            var search = new SarPrintTypeSO();
            search.listSarPrintTypeExpression.Add(o => o.PRINT_TYPE_CODE == code);
            Assert.Equal("Phieu in", dao.Get(search, new CommonParam()).Single().PRINT_TYPE_NAME);
        }
    }
}
