/*
 * Callback shape that reads an Oracle data reader and parameters and, through ref, can replace the
 * caller's result object.
 */
using Oracle.DataAccess.Client;

namespace SAR.DAO.Sql
{
    public delegate void ResultHandler(ref object resultHolder, OracleDataReader dataReader, params OracleParameter[] pars);
}
