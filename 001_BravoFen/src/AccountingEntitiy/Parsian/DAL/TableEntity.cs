using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace BravoFen.AccountingEntitiy.Parsian.DAL
{
    /// <summary>
    /// One Parsian table, named like the class; its columns are the properties the class declares.
    /// A column counts as set when it differs from its default (null, 0, false).
    /// </summary>
    public abstract class TableEntity<T> : BaseEntity where T : TableEntity<T>, new()
    {
        private T _where;

        /// <summary>
        /// The search filter: its set columns make SearchSQL's WHERE.
        /// </summary>
        public T Where
        {
            get { return _where ?? (_where = new T()); }
        }

        /// <summary>
        /// SELECT * FROM the table, filtered on the set columns of Where, or of this instance
        /// when Where was never used.
        /// </summary>
        public string SearchSQL()
        {
            var filter = (_where ?? this).SetColumns().Select(c => "[" + c.Name + "]=" + c.Value);
            var sql = "SELECT * FROM [" + typeof(T).Name + "]";
            return filter.Any() ? sql + " WHERE " + string.Join(" AND ", filter) : sql;
        }

        /// <summary>
        /// The INSERT text of the set columns, values as escaped literals, so that many can be
        /// joined into one batch.
        /// </summary>
        public string Insert()
        {
            var columns = SetColumns().ToList();
            return "INSERT INTO [" + typeof(T).Name + "](" + string.Join(",", columns.Select(c => "[" + c.Name + "]")) + ") VALUES(" + string.Join(",", columns.Select(c => c.Value)) + ")";
        }

        private (string Name, string Value)[] SetColumns()
        {
            return typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Select(p => (p.Name, Value: p.GetValue(this)))
                .Where(c => c.Value != null && !(c.Value.GetType().IsValueType && c.Value.Equals(Activator.CreateInstance(c.Value.GetType()))))
                .Select(c => (c.Name, Literal(c.Value)))
                .ToArray();
        }

        private static string Literal(object value)
        {
            if (value is string text)
                return "N'" + text.Replace("'", "''") + "'";
            if (value is bool flag)
                return flag ? "1" : "0";
            return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
        }
    }
}
