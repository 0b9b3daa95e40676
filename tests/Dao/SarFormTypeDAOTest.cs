/*
 * Exercises SarFormTypeDAO's code check on a newly created form type. It passes IsUnLock, and
 * ExistsCode finds its code when no ID is excluded but not when its own ID is passed. A search by
 * code returns exactly that row.
 */
using Inventec.Core;
using SAR.DAO.SarFormType;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarFormTypeDAOTest
    {
        [Fact]
        public void ExistsCodeIgnoresTheRowItselfAndSoftDeletedRows()
        {
            var dao = new SarFormTypeDAO();
            string code = TestDb.Code();
            var formType = new SAR_FORM_TYPE { FORM_TYPE_CODE = code, FORM_TYPE_NAME = "Mau" };
            Assert.True(dao.CreateList(new List<SAR_FORM_TYPE> { formType }));
            Assert.True(dao.IsUnLock(formType.ID));
            Assert.True(dao.ExistsCode(code, null));
            Assert.False(dao.ExistsCode(code, formType.ID));
            var search = new SarFormTypeSO();
            search.listSarFormTypeExpression.Add(o => o.FORM_TYPE_CODE == code);
            Assert.Equal(formType.ID, dao.Get(search, new CommonParam()).Single().ID);
            // Setting IS_DELETE = 1 through BridgeDAO must make ExistsCode ignore the row.
            formType.IS_DELETE = 1;
            new SAR.DAO.Base.BridgeDAO<SAR_FORM_TYPE>().Update(formType);
            Assert.False(dao.ExistsCode(code, null));
        }
    }
}
