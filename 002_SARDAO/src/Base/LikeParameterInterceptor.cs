using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Text.RegularExpressions;

namespace SAR.DAO.Base
{
    /// <summary>
    /// The MySQL provider writes a string method with a parameter (Contains, StartsWith, EndsWith)
    /// as LIKE '%p__linq__0%', the parameter's name in quotes instead of its value. This puts the
    /// parameter back, with \, % and _ in its value escaped so that they match only themselves, as the
    /// string method means: CONCAT('%', REPLACE(REPLACE(REPLACE(@p__linq__0, '\\', '\\\\'), '%', '\\%'), '_', '\\_'), '%').
    /// The parameter's value stays as it is, for the same parameter may serve an equality too.
    /// </summary>
    class LikeParameterInterceptor : IDbCommandInterceptor
    {
        private static readonly Regex quotedParameter = new Regex(@"'(%?)(p__linq__\d+)(%?)'");

        private static void Mend(DbCommand command)
        {
            command.CommandText = quotedParameter.Replace(command.CommandText, @"CONCAT('$1', REPLACE(REPLACE(REPLACE(@$2, '\\', '\\\\'), '%', '\\%'), '_', '\\_'), '$3')");
        }

        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { Mend(command); }
        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { Mend(command); }
        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { Mend(command); }
        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { }
        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { }
        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { }
    }
}
