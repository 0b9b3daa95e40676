using System;
using System.Linq;
using System.Linq.Expressions;

namespace SAR.DAO.Base
{
    public static class QueryableExtension
    {
        /// <summary>
        /// Orders by the named column (ID when none is named), descending when the direction is
        /// DESC, ascending otherwise.
        /// </summary>
        public static IQueryable<T> OrderByProperty<T>(this IQueryable<T> query, string orderField, string orderDirection)
        {
            ParameterExpression parameter = Expression.Parameter(typeof(T), "o");
            MemberExpression property = Expression.Property(parameter, string.IsNullOrWhiteSpace(orderField) ? "ID" : orderField);
            string method = "DESC".Equals(orderDirection, StringComparison.OrdinalIgnoreCase) ? "OrderByDescending" : "OrderBy";
            MethodCallExpression call = Expression.Call(typeof(Queryable), method, new Type[] { typeof(T), property.Type },
                query.Expression, Expression.Lambda(property, parameter));
            return query.Provider.CreateQuery<T>(call);
        }
    }
}
