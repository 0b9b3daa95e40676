/*
 * Runs raw SQL and stored procedures through AppContext, and builds IN and NOT IN clauses from id
 * lists. Each method opens a fresh context and lets exceptions reach the caller. Only the
 * multi-statement Execute catches anything, and it rolls back before rethrowing. Inserts go
 * through EF change tracking, and reads map result rows onto the requested type.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Linq;

namespace SAR.DAO.Sql
{
    /// <summary>
    /// Runs raw SQL on AppContext's connection.
    /// </summary>
    class SqlExecute : Inventec.Core.EntityBase
    {
        public bool ExecuteStored(ParamHandler paramHandler, ref object resultHolder, string sql, params OracleParameter[] parameters)
        {
            using (var context = new AppContext())
            {
                DbConnection connection = context.Database.Connection;
                // The connection is opened explicitly because the command is built on it directly
                // rather than through an EF query.
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.CommandType = CommandType.StoredProcedure;
                    // Creates one command parameter for each OracleParameter, keeping order, so
                    // dbParameters[i] matches parameters[i]. A null Value is sent as DBNull.
                    List<DbParameter> dbParameters = parameters.Select(o => ToDbParameter(command, o.ParameterName, o.DbType, o.Direction, o.Value)).ToList();
                    command.ExecuteNonQuery();
                    // After execution, copies each command parameter's value back into the
                    // caller's array, so output values become visible there. For three parameters,
                    // indexes 0 to 2 are copied pairwise.
                    for (int i = 0; i < parameters.Length; i++)
                        parameters[i].Value = dbParameters[i].Value;
                }
            }
            // The handler runs after the context is disposed and receives the updated parameters,
            // from which it can fill resultHolder.
            paramHandler(ref resultHolder, parameters);
            return true;
        }

        /// <summary>
        /// One statement is atomic by itself, so it opens no transaction that a failure could leave
        /// open on the pooled connection.
        /// </summary>
        public bool Execute(string sql, params object[] parameters)
        {
            using (var context = new AppContext())
            {
                context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, sql, parameters);
            }
            return true;
        }

        /// <summary>
        /// Runs the statements in one transaction: all of them or none. On failure the transaction
        /// is rolled back before the connection goes back to the pool.
        /// </summary>
        public bool Execute(List<string> sqls)
        {
            using (var context = new AppContext())
            using (var transaction = context.Database.BeginTransaction())
            {
                try
                {
                    foreach (string sql in sqls)
                        context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, sql);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
            return true;
        }

        public bool Insert<T>(List<T> input)
        {
            using (var context = new AppContext())
            {
                context.Set(typeof(T)).AddRange(input);
                // SaveChanges returns the number of entries written, so true means that number
                // equals the list size. Related entities added along with these would raise the
                // count.
                return context.SaveChanges() == input.Count;
            }
        }

        public List<RAW> GetSql<RAW>(string sql, params object[] parameters)
        {
            using (var context = new AppContext())
            {
                return context.Database.SqlQuery<RAW>(sql, parameters).ToList();
            }
        }

        public RAW GetSqlSingle<RAW>(string sql, params object[] parameters)
        {
            using (var context = new AppContext())
            {
                // Returns the first mapped row, or the type's default when the query returns no
                // rows.
                return context.Database.SqlQuery<RAW>(sql, parameters).FirstOrDefault();
            }
        }

        /// <summary>
        /// Appends "AND property IN (...)"; an empty or null list throws.
        /// </summary>
        public string AddInClause(List<long> elements, string query, string property)
        {
            return AddClause(elements, query, property, "IN");
        }

        public string AddNotInClause(List<long> elements, string query, string property)
        {
            // Builds the same clause as AddInClause, using NOT IN.
            return AddClause(elements, query, property, "NOT IN");
        }

        private static string AddClause(List<long> elements, string query, string property, string op)
        {
            if (elements == null || elements.Count == 0)
                throw new ArgumentException("Danh sach phan tu rong.", "elements");
            // For example, elements 3 and 5, query "SELECT X FROM T WHERE 1=1" and property "ID"
            // give "SELECT X FROM T WHERE 1=1 AND ID IN (3,5)".
            return string.Format("{0} AND {1} {2} ({3})", query, property, op, string.Join(",", elements));
        }

        internal static DbParameter ToDbParameter(DbCommand command, string name, DbType type, ParameterDirection direction, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = type;
            parameter.Direction = direction;
            parameter.Value = value ?? DBNull.Value;
            // The parameter is attached to the command here, so the caller only keeps the returned
            // reference to read it back.
            command.Parameters.Add(parameter);
            return parameter;
        }
    }
}
