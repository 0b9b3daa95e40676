// Stand-in for Oracle's client type Oracle.DataAccess.Client.OracleParameter (its .NET Framework package is not served):
// a named value with a direction, handed to the live connection as its own parameter.
using System.Data;

namespace Oracle.DataAccess.Client
{
    public class OracleParameter
    {
        public string ParameterName { get; set; }
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        public object Value { get; set; }

        public OracleParameter()
        {
            Direction = ParameterDirection.Input;
            DbType = DbType.String;
        }

        public OracleParameter(string parameterName, object value)
            : this()
        {
            ParameterName = parameterName;
            Value = value;
        }
    }
}
