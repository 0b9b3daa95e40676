/*
 * Creates a link row with REPORT_TYPE_ID 1 and FORM_FIELD_ID 2 through CreateList. It then checks
 * that IsUnLock accepts its new ID and that GetById reads back FORM_FIELD_ID 2.
 */
using SAR.DAO.SarRetyFofi;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarRetyFofiDAOTest
    {
        [Fact]
        public void CreatesLinks()
        {
            var dao = new SarRetyFofiDAO();
            var link = new SAR_RETY_FOFI { REPORT_TYPE_ID = 1, FORM_FIELD_ID = 2 };
            Assert.True(dao.CreateList(new List<SAR_RETY_FOFI> { link }));
            Assert.True(dao.IsUnLock(link.ID));
            Assert.Equal(2, dao.GetById(link.ID, new SarRetyFofiSO()).FORM_FIELD_ID);
        }
    }
}
