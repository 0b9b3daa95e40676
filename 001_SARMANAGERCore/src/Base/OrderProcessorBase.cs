using System;
using System.Linq;

namespace SAR.MANAGER.Base
{
    /// <summary>
    /// Turns a filter's ORDER_FIELD / ORDER_DIRECTION into the order of the search object.
    /// </summary>
    public class OrderProcessorBase
    {
        /// <summary>
        /// The property of T named by orderField (any case); ID when T has no such property.
        /// </summary>
        public string GetOrderField<T>(string orderField)
        {
            var property = typeof(T).GetProperties().FirstOrDefault(p => p.Name.Equals((orderField ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            return property != null ? property.Name : "ID";
        }

        /// <summary>
        /// DESC when asked for (any case), ASC otherwise.
        /// </summary>
        public string GetOrderDirection(string orderDirection)
        {
            return "DESC".Equals((orderDirection ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
        }
    }
}
