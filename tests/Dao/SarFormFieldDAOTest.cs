/*
 * Checks SarFormFieldDAO on a row inserted through TestDb. After its code is changed and updated,
 * lookup by the new code returns the same ID and the code dictionary holds that code. After
 * TruncateList, GetById finds nothing.
 */
using Inventec.Core;
using SAR.DAO.SarFormField;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarFormFieldDAOTest
    {
        [Fact]
        public void UpdatesReadsAndTruncatesFields()
        {
            var dao = new SarFormFieldDAO();
            string code = TestDb.Code();
            var field = TestDb.Insert(new SAR_FORM_FIELD { FORM_FIELD_CODE = code });
            field.FORM_FIELD_CODE = code + "X";
            Assert.True(dao.Update(field));
            Assert.Equal(field.ID, dao.GetByCode(code + "X", new SarFormFieldSO()).ID);
            Assert.True(dao.GetDicByCode(new SarFormFieldSO(), new CommonParam()).ContainsKey(code + "X"));
            Assert.True(dao.TruncateList(new List<SAR_FORM_FIELD> { field }));
            Assert.Null(dao.GetById(field.ID, new SarFormFieldSO()));
        }
    }
}
