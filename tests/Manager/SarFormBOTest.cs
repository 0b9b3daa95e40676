/*
 * Drives SarFormBO through reads, creates, updates, lock toggles and deletes. Each test gets a
 * fresh form type from Type(), so filters on type id see only that test's forms. Most calls use a
 * new BO so that its param holds only the output of the call being checked. In the paging part one
 * BO is reused, and its param carries Start and Limit into the query and the total Count back out.
 */
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarForm;
using SAR.MANAGER.Core.SarForm.Get;
using SAR.MANAGER.Core.SarFormData;
using SAR.MANAGER.Core.SarFormData.Get;
using SAR.SDO;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarFormBOTest
    {
        /// <summary>
        /// This helper is internal because SarFormDataBOTest also uses it to get a form type.
        /// </summary>
        internal static SAR_FORM_TYPE Type()
        {
            return TestDb.Insert(new SAR_FORM_TYPE { FORM_TYPE_CODE = TestDb.Code(), FORM_TYPE_NAME = "Bieu mau" });
        }

        /// <summary>
        /// The default description "Mau" is the value that a refused update is later shown to have
        /// left in place.
        /// </summary>
        private static SAR_FORM Form(long typeId, short active = 1, string description = "Mau")
        {
            return TestDb.Insert(new SAR_FORM { FORM_TYPE_ID = typeId, IS_ACTIVE = active, DESCRIPTION = description });
        }

        [Fact]
        public void GetFiltersPagesAndReadsTheView()
        {
            SAR_FORM_TYPE t1 = Type(), t2 = Type();
            string token = TestDb.Code();
            // Only f1's description contains the token, so the keyword search below can single it
            // out.
            SAR_FORM f1 = Form(t1.ID, 1, "Mau " + token), f2 = Form(t2.ID), f3 = Form(t1.ID);
            var ids = new List<long> { f1.ID, f2.ID, f3.ID };
            var bo = new SarFormBO();
            // The expected sequence follows insertion order, so the assertion depends on Get
            // returning rows in that order.
            Assert.Equal(new[] { f1.ID, f3.ID }, bo.Get<List<SAR_FORM>>(new SarFormFilterQuery { IDs = ids, FORM_TYPE_ID = t1.ID }).Select(o => o.ID));
            // The uppercased token still matches f1's description, so keyword matching is expected
            // to ignore case.
            Assert.Equal(new[] { f1.ID }, bo.Get<List<SAR_FORM>>(new SarFormFilterQuery { KEY_WORD = token.ToUpper() }).Select(o => o.ID));
            bo.param.Start = 1;
            // Start 1 with Limit 1 over three ids skips f1 and returns only f2. Count still
            // reports all 3 matches.
            bo.param.Limit = 1;
            Assert.Equal(new[] { f2.ID }, bo.Get<List<SAR_FORM>>(new SarFormFilterQuery { IDs = ids }).Select(o => o.ID));
            Assert.Equal(3, bo.param.Count);
            // A new BO is used here so that the Start and Limit set above do not page this view
            // query.
            var view = new SarFormBO().Get<List<V_SAR_FORM>>(new SarFormViewFilterQuery { FORM_TYPE_CODE__EXACT = t1.FORM_TYPE_CODE });
            Assert.Equal(new[] { f1.ID, f3.ID }, view.Select(o => o.ID));
            Assert.Equal(t1.FORM_TYPE_NAME, view[0].FORM_TYPE_NAME);
            Assert.Equal(f1.DESCRIPTION, new SarFormBO().Get<SAR_FORM>(f1.ID).DESCRIPTION);
            Assert.Equal(t2.FORM_TYPE_CODE, new SarFormBO().Get<V_SAR_FORM>(f2.ID).FORM_TYPE_CODE);
        }

        [Fact]
        public void CreateNeedsValidDataAndSdoStoresDataRows()
        {
            long typeId = Type().ID;
            var form = new SAR_FORM { FORM_TYPE_ID = typeId };
            // Create is expected to fill form.ID, which the following Get reads.
            Assert.True(new SarFormBO().Create(form));
            Assert.NotNull(new SarFormBO().Get<SAR_FORM>(form.ID));
            var invalid = new SarFormBO();
            // A form with no FORM_TYPE_ID is refused with the required-field code.
            Assert.False(invalid.Create(new SAR_FORM()));
            Assert.Contains("TruongDuLieuBatBuoc", invalid.param.BugCodes);
            // The SDO carries a form together with two data rows, and the rows are read back by
            // the new form's id.
            var sdo = new SarFormCreateOrUpdateSDO { SarForm = new SAR_FORM { FORM_TYPE_ID = typeId }, SarFormDatas = new List<SAR_FORM_DATA> { new SAR_FORM_DATA { KEY = "a" }, new SAR_FORM_DATA { KEY = "b" } } };
            Assert.True(new SarFormBO().Create(sdo));
            var rows = new SarFormDataBO().Get<List<SAR_FORM_DATA>>(new SarFormDataFilterQuery { FORM_ID = sdo.SarForm.ID });
            Assert.Equal(new[] { "a", "b" }, rows.Select(o => o.KEY));
            sdo.SarForm.DESCRIPTION = "Sua";
            sdo.SarFormDatas = new List<SAR_FORM_DATA> { new SAR_FORM_DATA { KEY = "c" } };
            // The form now has an id, so this second Create updates its description. It adds row
            // "c" to the existing two rather than replacing them: 2 + 1 = 3.
            Assert.True(new SarFormBO().Create(sdo));
            Assert.Equal("Sua", new SarFormBO().Get<SAR_FORM>(sdo.SarForm.ID).DESCRIPTION);
            Assert.Equal(3, new SarFormDataBO().Get<List<SAR_FORM_DATA>>(new SarFormDataFilterQuery { FORM_ID = sdo.SarForm.ID }).Count);
        }

        [Fact]
        public void UpdateRefusesALockedRow()
        {
            long typeId = Type().ID;
            SAR_FORM form = Form(typeId), locked = Form(typeId, 0);
            form.DESCRIPTION = "Moi";
            Assert.True(new SarFormBO().Update(form));
            Assert.Equal("Moi", new SarFormBO().Get<SAR_FORM>(form.ID).DESCRIPTION);
            var bo = new SarFormBO();
            Assert.False(bo.Update(locked));
            Assert.Contains("NOT_ISACTIVE", bo.param.Messages);
            locked.DESCRIPTION = "Sua";
            var sdoBO = new SarFormBO();
            // The SDO path refuses the locked form as well. The stored description stays "Mau"
            // even though the in-memory copy says "Sua".
            Assert.False(sdoBO.Create(new SarFormCreateOrUpdateSDO { SarForm = locked }));
            Assert.Contains("NOT_ISACTIVE", sdoBO.param.Messages);
            Assert.Equal("Mau", new SarFormBO().Get<SAR_FORM>(locked.ID).DESCRIPTION);
        }

        [Fact]
        public void ChangeLockTogglesAndRejectsUnknownId()
        {
            SAR_FORM form = Form(Type().ID);
            // Two ChangeLock calls on the same form flip IS_ACTIVE from 1 to 0 and then back to 1.
            Assert.True(new SarFormBO().ChangeLock(form));
            Assert.Equal((short)0, new SarFormBO().Get<SAR_FORM>(form.ID).IS_ACTIVE);
            Assert.True(new SarFormBO().ChangeLock(form));
            Assert.Equal((short)1, new SarFormBO().Get<SAR_FORM>(form.ID).IS_ACTIVE);
            var unknown = new SarFormBO();
            // An unknown id makes ChangeLock fail with a form-specific bug code.
            Assert.False(unknown.ChangeLock(new SAR_FORM { ID = long.MaxValue }));
            Assert.Contains("SAR_FORM_KHONG_TON_TAI", unknown.param.BugCodes);
        }

        [Fact]
        public void DeleteRemovesOnlyUnlockedRows()
        {
            long typeId = Type().ID;
            SAR_FORM open = Form(typeId), locked = Form(typeId, 0);
            Assert.True(new SarFormBO().Delete(open));
            // Get returns null for a deleted id.
            Assert.Null(new SarFormBO().Get<SAR_FORM>(open.ID));
            var bo = new SarFormBO();
            Assert.False(bo.Delete(locked));
            Assert.Contains("NOT_ISACTIVE", bo.param.Messages);
            Assert.NotNull(new SarFormBO().Get<SAR_FORM>(locked.ID));
        }
    }
}
