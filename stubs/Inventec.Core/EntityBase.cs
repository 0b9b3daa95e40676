// Stand-in for the framework's Inventec.Core.EntityBase: the argument checks and logging of the DAO workers.
using Inventec.Common.Logging;
using System.Collections.Generic;

namespace Inventec.Core
{
    public class EntityBase
    {
        protected bool IsNotNull(object data)
        {
            return data != null;
        }

        protected bool IsGreaterThanZero(long id)
        {
            return id > 0;
        }

        protected bool IsNotNullOrEmpty(string data)
        {
            return !string.IsNullOrEmpty(data);
        }

        protected bool IsNotNullOrEmpty<T>(List<T> listData)
        {
            return listData != null && listData.Count > 0;
        }

        protected void Logging(string message, LogType type)
        {
            if (type == LogType.Error)
                LogSystem.Error(message);
            else
                LogSystem.Warn(message);
        }
    }
}
