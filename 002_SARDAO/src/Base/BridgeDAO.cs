/*
 * Writes rows of one entity type T, using a new AppContext for each operation. It reads and sets
 * the audit and flag columns by property name through reflection, so T needs no shared base type.
 * CreateList stamps times, logins and flags. UpdateList stamps only MODIFY_TIME. Delete sets
 * IS_DELETE to 1 through the update path, while Truncate removes the row. Each write reports
 * success only if SaveChanges affects exactly as many rows as were given.
 */
using Inventec.Token.ResourceSystem;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;

namespace SAR.DAO.Base
{
    /// <summary>
    /// Writes one entity type through AppContext. Delete marks IS_DELETE, Truncate removes the row.
    /// </summary>
    public class BridgeDAO<T> where T : class
    {
        public bool Create(T data)
        {
            return CreateList(new List<T> { data });
        }

        /// <summary>
        /// Fills the audit columns, inserts the rows and gives each object its new ID.
        /// </summary>
        public bool CreateList(List<T> listData)
        {
            // One timestamp is taken for the whole batch, so every row created in the call gets
            // the same CREATE_TIME and MODIFY_TIME.
            string now = Now();
            string loginName = ResourceTokenManager.GetLoginName();
            foreach (T data in listData)
            {
                SetValue(data, "CREATE_TIME", now);
                SetValue(data, "MODIFY_TIME", now);
                // A CREATOR or MODIFIER already set by the caller is kept.
                if (string.IsNullOrEmpty((string)GetValue(data, "CREATOR"))) SetValue(data, "CREATOR", loginName);
                if (string.IsNullOrEmpty((string)GetValue(data, "MODIFIER"))) SetValue(data, "MODIFIER", loginName);
                // IS_ACTIVE defaults to 1 only when unset, while IS_DELETE is forced to 0.
                if (GetValue(data, "IS_ACTIVE") == null) SetValue(data, "IS_ACTIVE", "1");
                SetValue(data, "IS_DELETE", "0");
            }
            using (var context = new AppContext())
            {
                context.Set<T>().AddRange(listData);
                // For example, a batch of 3 returns true only if SaveChanges reports 3 rows.
                return context.SaveChanges() == listData.Count;
            }
        }

        public bool Update(T data)
        {
            return UpdateList(new List<T> { data });
        }

        public bool UpdateList(List<T> listData)
        {
            string now = Now();
            // Rows attached as Modified have every column written, so a property left unset
            // overwrites the stored value.
            listData.ForEach(o => SetValue(o, "MODIFY_TIME", now));
            return Save(listData, EntityState.Modified);
        }

        public bool Delete(long id)
        {
            using (var context = new AppContext())
            {
                T raw = context.Set<T>().Find(id);
                // An id that is not found returns false and writes nothing.
                return raw != null && DeleteListRaw(new List<T> { raw });
            }
        }

        public bool DeleteListRaw(List<T> listRaw)
        {
            // The row stays in the table, and UpdateList also refreshes its MODIFY_TIME.
            listRaw.ForEach(o => SetValue(o, "IS_DELETE", "1"));
            return UpdateList(listRaw);
        }

        public bool Truncate(long id)
        {
            using (var context = new AppContext())
            {
                T raw = context.Set<T>().Find(id);
                return raw != null && TruncateListRaw(new List<T> { raw });
            }
        }

        public bool TruncateListRaw(List<T> listRaw)
        {
            // The Deleted state makes SaveChanges remove each row for good.
            return Save(listRaw, EntityState.Deleted);
        }

        /// <summary>
        /// True when the row exists and IS_ACTIVE is 1.
        /// </summary>
        public bool IsUnLock(long id)
        {
            using (var context = new AppContext())
            {
                T raw = context.Set<T>().Find(id);
                // Convert.ToInt64 turns a null IS_ACTIVE into 0, so an unset flag, or a type with
                // no IS_ACTIVE, reads as locked.
                return raw != null && Convert.ToInt64(GetValue(raw, "IS_ACTIVE")) == 1;
            }
        }

        private bool Save(List<T> listData, EntityState state)
        {
            using (var context = new AppContext())
            {
                // Setting State attaches each object to this new context, so the objects need not
                // be tracked by it already.
                listData.ForEach(o => context.Entry(o).State = state);
                return context.SaveChanges() == listData.Count;
            }
        }

        private static string Now()
        {
            // Local time as 14 digits, from year to second; SetValue converts this string to each
            // column's numeric type.
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        private static object GetValue(T data, string column)
        {
            var property = typeof(T).GetProperty(column);
            return property != null ? property.GetValue(data) : null;
        }

        private static void SetValue(T data, string column, string value)
        {
            var property = typeof(T).GetProperty(column);
            if (property != null)
            {
                // A long? or short? column takes its underlying type, so "1" becomes short 1. A
                // type without the property is skipped silently.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(data, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }
        }
    }
}
