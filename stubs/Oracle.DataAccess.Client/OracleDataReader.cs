// Stand-in for Oracle's client type Oracle.DataAccess.Client.OracleDataReader: wraps the reader of
// the live connection.
using System;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    public class OracleDataReader : IDisposable
    {
        private readonly DbDataReader reader;

        public OracleDataReader(DbDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name] { get { return reader[name]; } }

        public bool Read()
        {
            return reader.Read();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
