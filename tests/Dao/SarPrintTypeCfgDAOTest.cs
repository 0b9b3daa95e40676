/*
 * Tests SarPrintTypeCfgDAO on a config tied to a freshly inserted print type. The view search by
 * app code yields the print type's name, and the view by ID carries its PRINT_TYPE_ID. UpdateList
 * persists MODULE_LINK, and after Delete and then TruncateList the row can no longer be read by
 * ID.
 */
using Inventec.Core;
using SAR.DAO.SarPrintTypeCfg;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarPrintTypeCfgDAOTest
    {
        [Fact]
        public void ReadsConfigsWithTheirPrintType()
        {
            var dao = new SarPrintTypeCfgDAO();
            var printType = TestDb.Insert(new SAR_PRINT_TYPE { PRINT_TYPE_CODE = TestDb.Code(), PRINT_TYPE_NAME = "Phieu" });
            string app = TestDb.Code();
            var cfg = TestDb.Insert(new SAR_PRINT_TYPE_CFG { PRINT_TYPE_ID = printType.ID, APP_CODE = app });
            var search = new SarPrintTypeCfgSO();
            search.listVSarPrintTypeCfgExpression.Add(o => o.APP_CODE == app);
            Assert.Equal("Phieu", dao.GetView(search, new CommonParam()).Single().PRINT_TYPE_NAME);
            Assert.Equal(printType.ID, dao.GetViewById(cfg.ID, new SarPrintTypeCfgSO()).PRINT_TYPE_ID);
            cfg.MODULE_LINK = "Module.A";
            Assert.True(dao.UpdateList(new List<SAR_PRINT_TYPE_CFG> { cfg }));
            Assert.Equal("Module.A", dao.GetById(cfg.ID, new SarPrintTypeCfgSO()).MODULE_LINK);
            // Delete must succeed first; TruncateList then removes the same row, and GetById is
            // expected to return null.
            Assert.True(dao.Delete(cfg));
            Assert.True(dao.TruncateList(new List<SAR_PRINT_TYPE_CFG> { cfg }));
            Assert.Null(dao.GetById(cfg.ID, new SarPrintTypeCfgSO()));
        }
    }
}
