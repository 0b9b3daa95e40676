/*
 * Four tests on SarReportTypeGroupDAO, each creating its own pair of groups coded with a
 * TestDb.Code prefix plus A and B. They cover reads by code, ID and dictionary, paging with a
 * total count and the all-or-nothing DeleteList. They also cover Delete, which leaves the row
 * readable with IS_DELETE = 1, against Truncate, which removes it.
 */
using Inventec.Core;
using SAR.DAO.SarReportTypeGroup;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SAR.Tests.Dao
{
    public class SarReportTypeGroupDAOTest
    {
        private readonly SarReportTypeGroupDAO dao = new SarReportTypeGroupDAO();

        /// <summary>
        /// Creates both groups in one CreateList call and asserts it succeeded; the returned array
        /// holds the same objects, whose IDs the tests then use.
        /// </summary>
        private SAR_REPORT_TYPE_GROUP[] CreateTwo(string prefix)
        {
            var rows = new[] { new SAR_REPORT_TYPE_GROUP { REPORT_TYPE_GROUP_CODE = prefix + "A", REPORT_TYPE_GROUP_NAME = "A" },
                new SAR_REPORT_TYPE_GROUP { REPORT_TYPE_GROUP_CODE = prefix + "B", REPORT_TYPE_GROUP_NAME = "B" } };
            Assert.True(dao.CreateList(rows.ToList()));
            return rows;
        }

        /// <summary>
        /// Matches every code starting with prefix and orders by code descending, so for prefix P
        /// the order is PB, then PA.
        /// </summary>
        private SarReportTypeGroupSO Search(string prefix)
        {
            var search = new SarReportTypeGroupSO { OrderField = "REPORT_TYPE_GROUP_CODE", OrderDirection = "DESC" };
            search.listSarReportTypeGroupExpression.Add(o => o.REPORT_TYPE_GROUP_CODE.StartsWith(prefix));
            return search;
        }

        [Fact]
        public void WritesAndReadsGroups()
        {
            string prefix = TestDb.Code();
            var rows = CreateTwo(prefix);
            Assert.True(rows[0].ID > 0);
            Assert.Equal("B", dao.GetByCode(prefix + "B", new SarReportTypeGroupSO()).REPORT_TYPE_GROUP_NAME);
            Assert.Equal(2, dao.GetDicByCode(Search(prefix), new CommonParam()).Count);
            rows[0].REPORT_TYPE_GROUP_NAME = "A2";
            Assert.True(dao.UpdateList(new List<SAR_REPORT_TYPE_GROUP> { rows[0] }));
            Assert.Equal("A2", dao.GetById(rows[0].ID, new SarReportTypeGroupSO()).REPORT_TYPE_GROUP_NAME);
            Assert.True(dao.IsUnLock(rows[0].ID));
            Assert.True(dao.ExistsCode(prefix + "A", null));
            Assert.True(dao.Delete(rows[0]));
            // Delete keeps the row: GetById still finds it, now with IS_DELETE = 1.
            Assert.Equal((short)1, dao.GetById(rows[0].ID, new SarReportTypeGroupSO()).IS_DELETE);
        }

        [Fact]
        public void GetPagesAndCountsAllMatches()
        {
            string prefix = TestDb.Code();
            CreateTwo(prefix);
            // Start = 1 with Limit = 1 skips the first row of the descending order (B) and returns
            // only A, while Count is set to all 2 matches.
            var param = new CommonParam { Start = 1, Limit = 1 };
            var page = dao.Get(Search(prefix), param);
            Assert.Equal(prefix + "A", page.Single().REPORT_TYPE_GROUP_CODE);
            Assert.Equal(2, param.Count);
        }

        [Fact]
        public void DeleteListIsAllOrNothing()
        {
            var rows = CreateTwo(TestDb.Code());
            // ID 0 is not a valid ID and long.MaxValue names no row; either must make the whole
            // call return false.
            var withZero = new List<SAR_REPORT_TYPE_GROUP> { rows[0], new SAR_REPORT_TYPE_GROUP { ID = 0 } };
            var withMissing = new List<SAR_REPORT_TYPE_GROUP> { rows[0], new SAR_REPORT_TYPE_GROUP { ID = long.MaxValue } };
            Assert.False(dao.DeleteList(withZero));
            Assert.False(dao.DeleteList(withMissing));
            // rows[0] was listed in both failed calls, so IS_DELETE still being 0 shows neither
            // call applied it.
            Assert.Equal((short)0, dao.GetById(rows[0].ID, new SarReportTypeGroupSO()).IS_DELETE);
            Assert.True(dao.DeleteList(rows.ToList()));
            Assert.Equal((short)1, dao.GetById(rows[1].ID, new SarReportTypeGroupSO()).IS_DELETE);
        }

        [Fact]
        public void TruncateRemovesRowsAndLockedRowIsNotUnlocked()
        {
            var rows = CreateTwo(TestDb.Code());
            // IS_ACTIVE = 0, saved through Update, is what makes IsUnLock return false.
            rows[1].IS_ACTIVE = 0;
            Assert.True(dao.Update(rows[1]));
            Assert.False(dao.IsUnLock(rows[1].ID));
            Assert.True(dao.Truncate(rows[0]));
            Assert.Null(dao.GetById(rows[0].ID, new SarReportTypeGroupSO()));
            Assert.True(dao.TruncateList(new List<SAR_REPORT_TYPE_GROUP> { rows[1] }));
            Assert.Null(dao.GetById(rows[1].ID, new SarReportTypeGroupSO()));
        }
    }
}
