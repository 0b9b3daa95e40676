/*
 * Runs a SAR_RETY_FOFI read: Get gives its param and the request data to a new SarRetyFofiGet and
 * returns what it yields. If any exception occurs, Get logs it and returns default(T).
 */
using System;

namespace SAR.MANAGER.Core.SarRetyFofi
{
    class SarRetyFofiBO : BusinessObjectBase
    {
        internal SarRetyFofiBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT behavior = new SarRetyFofiGet(param, data);
                result = behavior.Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
