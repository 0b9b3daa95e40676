/*
 * Tests SqlDAO's raw SQL helpers: positional @p0 and @p1 parameters, batches of statements, typed
 * queries, stored procedures with both the managed and the unmanaged OracleParameter types, and
 * the IN and NOT IN clause builders. Failures are expected to come back as false, an empty list or
 * the default value, not as exceptions. The one exception is a null list given to AddInClause.
 */
using SAR.DAO.SarReportStt;
using SAR.DAO.Sql;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using Managed = Oracle.ManagedDataAccess.Client;
using Unmanaged = Oracle.DataAccess.Client;

namespace SAR.Tests.Dao
{
    public class SqlDAOTest
    {
        private readonly SqlDAO dao = new SqlDAO();

        [Fact]
        public void RunsStatementsQueriesAndInserts()
        {
            string code = TestDb.Code();
            Assert.True(dao.Insert(new List<SAR_REPORT_STT> { new SAR_REPORT_STT { REPORT_STT_CODE = code, REPORT_STT_NAME = "A" } }));
            // @p0 takes "B" and @p1 takes code, in argument order.
            Assert.True(dao.Execute("UPDATE SAR_REPORT_STT SET REPORT_STT_NAME = @p0 WHERE REPORT_STT_CODE = @p1", "B", code));
            Assert.Equal("B", dao.GetSqlSingle<string>("SELECT REPORT_STT_NAME FROM SAR_REPORT_STT WHERE REPORT_STT_CODE = @p0", code));
            Assert.True(dao.Execute(new List<string> { "DELETE FROM SAR_REPORT_STT WHERE REPORT_STT_CODE = '" + code + "'" }));
            Assert.Empty(dao.GetSql<SAR_REPORT_STT>("SELECT * FROM SAR_REPORT_STT WHERE REPORT_STT_CODE = @p0", code));
        }

        [Fact]
        public void ErrorsReadAsFalseEmptyOrDefault()
        {
            string code = TestDb.Code();
            Assert.False(dao.Execute("UPDATE NO_SUCH_TABLE SET A = 1"));
            Assert.True(dao.Execute(new List<string> { "INSERT INTO SAR_REPORT_STT (REPORT_STT_CODE, REPORT_STT_NAME) VALUES ('" + code + "', 'A')" }));
            // The batch fails on its second statement, and the DELETE before it must not stay
            // applied: the row named A is still read back below.
            Assert.False(dao.Execute(new List<string> { "DELETE FROM SAR_REPORT_STT WHERE REPORT_STT_CODE = '" + code + "'", "UPDATE NO_SUCH_TABLE SET A = 1" }));
            Assert.True(new SarReportSttDAO().Create(new SAR_REPORT_STT { REPORT_STT_CODE = code, REPORT_STT_NAME = "B" }));
            // Ordering by ID puts the row from the batch before the one from Create.
            Assert.Equal(new[] { "A", "B" }, dao.GetSql<string>("SELECT REPORT_STT_NAME FROM SAR_REPORT_STT WHERE REPORT_STT_CODE = @p0 ORDER BY ID", code));
            Assert.Empty(dao.GetSql<long>("SELECT ID FROM NO_SUCH_TABLE"));
            // A failing single-value query yields default(long), 0.
            Assert.Equal(0, dao.GetSqlSingle<long>("SELECT ID FROM NO_SUCH_TABLE"));
            object holder = null;
            // A procedure that does not exist makes ExecuteStored return false instead of
            // throwing.
            Assert.False(dao.ExecuteStored((ref object h, Managed.OracleParameter[] p) => { }, ref holder, "NO_SUCH_PROC"));
        }

        [Fact]
        public void StoredProcedureHandsBackOutputParameterAndRows()
        {
            // The test procedure sets p_out to p_in times 2 and also returns p_in as the column V
            // of a one-row result.
            Assert.True(dao.Execute("CREATE OR REPLACE PROCEDURE SAR_TEST_DOUBLE(IN p_in BIGINT, OUT p_out BIGINT) BEGIN SET p_out = p_in * 2; SELECT p_in AS V; END"));
            object holder = null;
            var output = new Managed.OracleParameter("p_out", null) { DbType = DbType.Int64, Direction = ParameterDirection.Output };
            // With the managed type the handler already sees the output: p[1] is p_out, so 21
            // gives 42 in holder.
            Assert.True(dao.ExecuteStored((ref object h, Managed.OracleParameter[] p) => h = p[1].Value, ref holder, "SAR_TEST_DOUBLE",
                new Managed.OracleParameter("p_in", 21L) { DbType = DbType.Int64 }, output));
            Assert.Equal(42L, Convert.ToInt64(holder));

            object value = null;
            // The unmanaged handler reads the row instead: Read moves onto it and V gives the
            // input, 5.
            Assert.True(dao.ExecuteStoredUnmanaged((ref object h, Unmanaged.OracleDataReader r, Unmanaged.OracleParameter[] p) => { r.Read(); h = r["V"]; },
                ref value, "SAR_TEST_DOUBLE", new Unmanaged.OracleParameter("p_in", 5L) { DbType = DbType.Int64 },
                new Unmanaged.OracleParameter("p_out", null) { DbType = DbType.Int64, Direction = ParameterDirection.Output }));
            Assert.Equal(5L, Convert.ToInt64(value));
        }

        [Fact]
        public void InClauseHelpersAppendConditionOrThrow()
        {
            // Each helper appends " AND column IN (...)" or "NOT IN", with values joined by commas
            // and no spaces, to the given SQL.
            Assert.Equal("SELECT 1 AND ID IN (1,2)", dao.AddInClause(new List<long> { 1, 2 }, "SELECT 1", "ID"));
            Assert.Equal("SELECT 1 AND ID NOT IN (3)", dao.AddNotInClause(new List<long> { 3 }, "SELECT 1", "ID"));
            Assert.ThrowsAny<Exception>(() => dao.AddInClause(null, "SELECT 1", "ID"));
        }
    }
}
