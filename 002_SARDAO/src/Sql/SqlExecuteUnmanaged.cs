/*
 * Runs a stored procedure on the connection of a new AppContext and hands an OracleDataReader over
 * its result to resultHandler, together with the holder by reference and the caller's parameter
 * array. Only after the reader is disposed are the command's parameter values copied back into
 * that array. So output values reach the caller after the handler has run, not inside it.
 */
using Oracle.DataAccess.Client;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace SAR.DAO.Sql
{
    /// <summary>
    /// Runs a stored procedure and hands its rows to the caller's handler through the reader.
    /// </summary>
    class SqlExecuteUnmanaged : Inventec.Core.EntityBase
    {
        public bool ExecuteStored(ResultHandler resultHandler, ref object resultHolder, string sql, params OracleParameter[] parameters)
        {
            using (var context = new AppContext())
            {
                DbConnection connection = context.Database.Connection;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.CommandType = CommandType.StoredProcedure;
                    List<DbParameter> dbParameters = parameters.Select(o => SqlExecute.ToDbParameter(command, o.ParameterName, o.DbType, o.Direction, o.Value)).ToList();
                    using (OracleDataReader reader = new OracleDataReader(command.ExecuteReader()))
                    {
                        resultHandler(ref resultHolder, reader, parameters);
                    }
                    // Index i matches because Select keeps the order of parameters.
                    for (int i = 0; i < parameters.Length; i++)
                        parameters[i].Value = dbParameters[i].Value;
                }
            }
            return true;
        }
    }
}
