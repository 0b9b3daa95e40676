// Stand-in for the framework's Inventec.Common.Logging.LogUtil: turns names and values into log text.
using System;
using System.Collections;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;

namespace Inventec.Common.Logging
{
    public static class LogUtil
    {
        public static string GetMemberName<T>(Expression<Func<T>> expression)
        {
            MemberExpression member = expression.Body as MemberExpression;
            return member != null ? member.Member.Name : expression.Body.ToString();
        }

        public static string TraceData(string name, object value)
        {
            return " " + name + "=" + Describe(value);
        }

        public static string TraceDbException(DbEntityValidationException ex)
        {
            return string.Join("; ", ex.EntityValidationErrors.SelectMany(e => e.ValidationErrors).Select(e => e.PropertyName + ": " + e.ErrorMessage));
        }

        private static string Describe(object value)
        {
            if (value == null) return "null";
            if (value is string || value.GetType().IsPrimitive) return value.ToString();
            if (value is IEnumerable)
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Describe)) + "]";
            return "{" + string.Join(", ", value.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => p.Name + ":" + p.GetValue(value))) + "}";
        }
    }
}
