using SAR.DAO.Base;
using System;
using System.Collections.Generic;

namespace SAR.Tests
{
    /// <summary>
    /// Rows the tests stand on, stored through the DAO's own bridge, and codes no other test uses.
    /// </summary>
    static class TestDb
    {
        internal static string Code()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        internal static T Insert<T>(T row) where T : class
        {
            if (!new BridgeDAO<T>().CreateList(new List<T> { row })) throw new InvalidOperationException("insert failed");
            return row;
        }
    }
}
