/*
 * Wraps the SQL workers obtained from Worker.Get so that callers receive a boolean, an empty list
 * or a default value instead of an exception. Most public methods forward to SqlExecute inside a
 * try block that logs any exception through LogSystem and then swallows it. The stored-procedure
 * variant that takes Oracle.DataAccess parameters uses SqlExecuteUnmanaged instead. A false, empty
 * or default result can therefore be a real outcome or a logged failure, and the return value
 * alone does not tell which.
 */
using SAR.DAO.Base;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using System;
using System.Collections.Generic;

namespace SAR.DAO.Sql
{
    public class SqlDAO : Inventec.Core.EntityBase
    {
        /// <summary>
        /// Resolved through Worker.Get on every access rather than cached in a field. The cast
        /// throws if the returned object is not a SqlExecute.
        /// </summary>
        private SqlExecute SqlWorker
        {
            get
            {
                return (SqlExecute)Worker.Get<SqlExecute>();
            }
        }

        private SqlExecuteUnmanaged SqlUnmanagedWorker
        {
            get
            {
                return (SqlExecuteUnmanaged)Worker.Get<SqlExecuteUnmanaged>();
            }
        }

        /// <summary>
        /// resultHolder is passed by ref, so anything the worker wrote to it before an exception
        /// stays visible to the caller even though false is returned.
        /// </summary>
        public bool ExecuteStored(ParamHandler paramHandler, ref object resultHolder, string sql, params Oracle.ManagedDataAccess.Client.OracleParameter[] parameters)
        {
            bool result = false;
            try
            {
                result = SqlWorker.ExecuteStored(paramHandler, ref resultHolder, sql, parameters);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                return false;
            }
            return result;
        }

        public bool ExecuteStoredUnmanaged(ResultHandler resultHandler, ref object resultHolder, string sql, params Oracle.DataAccess.Client.OracleParameter[] parameters)
        {
            bool result = false;
            try
            {
                result = SqlUnmanagedWorker.ExecuteStored(resultHandler, ref resultHolder, sql, parameters);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                return false;
            }
            return result;
        }

        public bool Execute(string sql, params object[] parameters)
        {
            bool result = false;
            try
            {
                result = SqlWorker.Execute(sql, parameters);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                return false;
            }
            return result;
        }

        public bool Execute(List<string> sqls)
        {
            bool result = false;
            try
            {
                result = SqlWorker.Execute(sqls);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                return false;
            }
            return result;
        }

        public bool Insert<T>(List<T> input)
        {
            bool result = false;
            try
            {
                result = SqlWorker.Insert<T>(input);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                return false;
            }
            return result;
        }

        public List<RAW> GetSql<RAW>(string sql, params object[] parameters)
        {
            List<RAW> result = new List<RAW>();
            try
            {
                result = SqlWorker.GetSql<RAW>(sql, parameters);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // When the worker throws, no assignment has happened yet, so this clears the fresh
                // list and the caller gets an empty list instead of the exception.
                result.Clear();
            }

            return result;
        }

        public RAW GetSqlSingle<RAW>(string sql, params object[] parameters)
        {
            RAW result = default(RAW);
            try
            {
                result = SqlWorker.GetSqlSingle<RAW>(sql, parameters);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // For a reference type RAW this is null, and for a numeric RAW it is 0, which
                // looks the same as a real null or zero result.
                result = default(RAW);
            }

            return result;
        }

        /// <summary>
        /// Not wrapped in try/catch, so any exception from the worker, including a failed cast in
        /// SqlWorker, reaches the caller.
        /// </summary>
        public string AddInClause(List<long> elements, string query, string property)
        {
            return this.SqlWorker.AddInClause(elements, query, property);
        }

        public string AddNotInClause(List<long> elements, string query, string property)
        {
            return this.SqlWorker.AddNotInClause(elements, query, property);
        }


    }
}
