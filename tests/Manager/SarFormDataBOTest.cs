/*
 * Checks SarFormDataBO's create rules and its filters over data rows attached to two forms of one
 * fresh type. One row goes through Create and the other is inserted directly.
 */
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarFormData;
using SAR.MANAGER.Core.SarFormData.Get;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarFormDataBOTest
    {
        [Fact]
        public void CreateNeedsValidDataAndGetFiltersByFormIdsAndKeyWord()
        {
            long typeId = SarFormBOTest.Type().ID;
            SAR_FORM f1 = TestDb.Insert(new SAR_FORM { FORM_TYPE_ID = typeId }), f2 = TestDb.Insert(new SAR_FORM { FORM_TYPE_ID = typeId });
            string token = TestDb.Code();
            // Only d1's KEY contains the token, so the keyword search can tell it apart from d2's
            // plain "k".
            var d1 = new SAR_FORM_DATA { FORM_ID = f1.ID, KEY = "k" + token, VALUE = "1" };
            Assert.True(new SarFormDataBO().Create(d1));
            var d2 = TestDb.Insert(new SAR_FORM_DATA { FORM_ID = f2.ID, KEY = "k", VALUE = "2" });
            var invalid = new SarFormDataBO();
            // The invalid creates share one BO. The first lacks KEY and the second lacks FORM_ID,
            // so the required-field code is recorded twice.
            Assert.False(invalid.Create(new SAR_FORM_DATA { FORM_ID = f1.ID }));
            Assert.False(invalid.Create(new SAR_FORM_DATA { KEY = "k" }));
            Assert.Equal(new[] { "TruongDuLieuBatBuoc", "TruongDuLieuBatBuoc" }, invalid.param.BugCodes);
            var bo = new SarFormDataBO();
            // The FORM_IDs filter returns rows from both forms, in insertion order.
            Assert.Equal(new[] { d1.ID, d2.ID }, bo.Get<List<SAR_FORM_DATA>>(new SarFormDataFilterQuery { FORM_IDs = new List<long> { f1.ID, f2.ID } }).Select(o => o.ID));
            // The token is uppercased yet still matches d1, so keyword search is expected to
            // ignore case.
            Assert.Equal(new[] { d1.ID }, bo.Get<List<SAR_FORM_DATA>>(new SarFormDataFilterQuery { KEY_WORD = token.ToUpper() }).Select(o => o.ID));
        }
    }
}
