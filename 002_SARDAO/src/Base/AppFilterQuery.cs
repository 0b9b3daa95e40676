using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SAR.DAO.Base
{
    public static class AppFilterQuery<T>
    {
        /// <summary>
        /// Adds every expression of the list as another Where, so all of them must hold.
        /// </summary>
        public static void SetFilterQuery(ref IQueryable<T> query, List<Expression<Func<T, bool>>> listExpression)
        {
            if (listExpression != null)
            {
                foreach (var item in listExpression)
                    query = query.Where(item);
            }
        }
    }
}
