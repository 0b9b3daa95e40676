/*
 * Callback shape that takes Oracle parameters and, through ref, can replace the caller's result
 * object.
 */
using Oracle.ManagedDataAccess.Client;

namespace SAR.DAO.Sql
{
    public delegate void ParamHandler(ref object resultHolder, params OracleParameter[] parameters);
}
