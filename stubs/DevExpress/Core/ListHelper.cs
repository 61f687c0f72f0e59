// Stand-in for DevExpress data controller (outside library, not served): turns a DataSource into rows and reads fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace DevExpress.Data
{
    /// <summary>
    /// Turns a bound data source into an IList of rows and reads or writes a named field of one
    /// row. Data rows are reached by column and other objects by property descriptor. The lookup
    /// settings use it to find display text.
    /// </summary>
    internal static class ListHelper
    {
        /// <summary>Rows of a data source: DataTable/DataSet give a DataView, lists stay, queries are read once into a typed list.</summary>
        public static IList ToList(object ds, string member = null)
        {
            switch (ds)
            {
                case null: return new ArrayList();
                case DataSet set: return set.Tables.Count == 0 ? new ArrayList() : new DataView(string.IsNullOrEmpty(member) ? set.Tables[0] : set.Tables[member]);
                case DataTable t: return new DataView(t);
                case DataView v: return v;
                case IList l: return l;
                case IListSource s when !(ds is IEnumerable): return s.GetList();
                case IEnumerable e:
                    var tip = ds.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(tip));
                    foreach (var o in e) list.Add(o);
                    return list;
                default: return new ArrayList { ds };
            }
        }

        public static PropertyDescriptorCollection Props(IList list) =>
            list is ITypedList tl ? tl.GetItemProperties(null) : System.Windows.Forms.ListBindingHelper.GetListItemProperties(list);

        public static object GetValue(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return null;
            if (item is DataRowView v) return v.Row.Table.Columns.Contains(field) ? v[field] : null;
            if (item is DataRow r) return r.Table.Columns.Contains(field) ? r[field] : null;
            return TypeDescriptor.GetProperties(item).Find(field, true)?.GetValue(item);
        }

        public static bool SetValue(object item, string field, object value)
        {
            if (item is DataRowView v && v.Row.Table.Columns.Contains(field)) { var c = v.Row.Table.Columns[field]; v.Row[field] = value == null || (value is string s && s == "" && c.DataType != typeof(string)) ? DBNull.Value : Convert.ChangeType(value, c.DataType); return true; }
            var p = item == null || item is DataRowView ? null : TypeDescriptor.GetProperties(item).Find(field, true);
            if (p == null || p.IsReadOnly) return false;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            p.SetValue(item, value == null || value is DBNull ? null : t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t));
            return true;
        }

        public static string Text(object v) => v == null || v is DBNull ? "" : v.ToString();
    }
}
