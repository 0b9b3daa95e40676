/*
 * Checks SarFormTypeBO's exact-code and keyword filters on three types whose codes share a fresh
 * prefix. One of the codes contains an underscore.
 */
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarFormType;
using SAR.MANAGER.Core.SarFormType.Get;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Manager
{
    public class SarFormTypeBOTest
    {
        [Fact]
        public void GetFiltersByExactCodeAndKeyWord()
        {
            string code = TestDb.Code();
            SAR_FORM_TYPE t1 = TestDb.Insert(new SAR_FORM_TYPE { FORM_TYPE_CODE = code, FORM_TYPE_NAME = "Bieu mau" });
            SAR_FORM_TYPE t2 = TestDb.Insert(new SAR_FORM_TYPE { FORM_TYPE_CODE = code + "x", FORM_TYPE_NAME = "Bieu mau" });
            SAR_FORM_TYPE t3 = TestDb.Insert(new SAR_FORM_TYPE { FORM_TYPE_CODE = code + "_y", FORM_TYPE_NAME = "Bieu mau" });
            var bo = new SarFormTypeBO();
            // The exact filter returns only t1, even though t2 and t3 start with the same code.
            Assert.Equal(new[] { t1.ID }, bo.Get<List<SAR_FORM_TYPE>>(new SarFormTypeFilterQuery { FORM_TYPE_CODE__EXACT = code }).Select(o => o.ID));
            // The uppercased keyword matches all three codes containing it, so matching ignores
            // case.
            Assert.Equal(new[] { t1.ID, t2.ID, t3.ID }, bo.Get<List<SAR_FORM_TYPE>>(new SarFormTypeFilterQuery { KEY_WORD = code.ToUpper() }).Select(o => o.ID));
            // Only t3 matches code + "_". If the underscore acted as a one-character wildcard,
            // t2's "x" would match too.
            Assert.Equal(new[] { t3.ID }, bo.Get<List<SAR_FORM_TYPE>>(new SarFormTypeFilterQuery { KEY_WORD = code + "_" }).Select(o => o.ID));
        }
    }
}
