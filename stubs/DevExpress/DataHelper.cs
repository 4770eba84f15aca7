// Stands in for DevExpress v11.1: the data access the stand-in's bound controls share (DataSource / DataSourceID).
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    internal static class DataHelper
    {
        /// <summary>The data source control named by id, searched from the owner's naming container outwards.</summary>
        internal static IDataSource FindDataSource(Control owner, string id)
        {
            for (Control c = owner.NamingContainer; c != null; c = c.NamingContainer)
            {
                var found = c.FindControl(id) as IDataSource;
                if (found != null) return found;
                if (c is Page) break;
            }
            var inPage = owner.Page != null ? owner.Page.FindControl(id) as IDataSource : null;
            if (inPage != null) return inPage;
            throw new InvalidOperationException("The DataSourceID of '" + owner.ID + "' must be the ID of a data source control: '" + id + "'.");
        }

        internal static DataSourceView GetView(Control owner, string dataSourceID, string dataMember)
        {
            return FindDataSource(owner, dataSourceID).GetView(dataMember ?? "");
        }

        /// <summary>The rows of DataSource or of the DataSourceID control (selected synchronously).</summary>
        internal static IEnumerable GetData(Control owner, object dataSource, string dataSourceID, string dataMember)
        {
            if (!string.IsNullOrEmpty(dataSourceID))
            {
                IEnumerable result = null;
                GetView(owner, dataSourceID, dataMember).Select(DataSourceSelectArguments.Empty, data => result = data);
                return Resolve(result, null) ?? new object[0];
            }
            return Resolve(dataSource, dataMember) ?? new object[0];
        }

        static IEnumerable Resolve(object data, string member)
        {
            if (data == null) return null;
            var ds = data as DataSet;
            if (ds != null)
                return ds.Tables.Count == 0 ? null : (string.IsNullOrEmpty(member) ? ds.Tables[0] : ds.Tables[member]).DefaultView;
            var table = data as DataTable;
            if (table != null) return table.DefaultView;
            var listSource = data as IListSource;
            if (listSource != null) return listSource.GetList();
            return data as IEnumerable;
        }

        internal static object GetField(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return item;
            var row = item as DataRow;
            if (row != null) return row.Table.Columns.Contains(field) ? Null(row[field]) : null;
            var prop = TypeDescriptor.GetProperties(item).Find(field, true);
            if (prop != null) return Null(prop.GetValue(item));
            var f = item.GetType().GetField(field);
            return f != null ? Null(f.GetValue(item)) : null;
        }

        internal static bool HasField(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return false;
            var row = item as DataRow;
            if (row != null) return row.Table.Columns.Contains(field);
            return TypeDescriptor.GetProperties(item).Find(field, true) != null || item.GetType().GetField(field) != null;
        }

        /// <summary>The field names of a row (columns of a DataRowView, properties of an object).</summary>
        internal static string[] FieldNames(object item)
        {
            if (item == null) return new string[0];
            var props = TypeDescriptor.GetProperties(item);
            var names = new System.Collections.Generic.List<string>();
            foreach (PropertyDescriptor p in props)
                if (!typeof(IEnumerable).IsAssignableFrom(p.PropertyType) || p.PropertyType == typeof(string)) names.Add(p.Name);
            return names.ToArray();
        }

        static object Null(object v) { return v is DBNull ? null : v; }

        internal static object ChangeType(object value, Type type)
        {
            if (value == null || type == null || type.IsInstanceOfType(value)) return value;
            var s = value as string;
            if (s != null && s.Length == 0 && type != typeof(string)) return null;
            if (type == typeof(Guid)) return new Guid(value.ToString());
            try { return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, System.Globalization.CultureInfo.InvariantCulture); }
            catch (FormatException) { return value; }
            catch (InvalidCastException) { return value; }
        }

        internal static bool SameValue(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            return Equals(a, b) || string.Equals(Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture),
                Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }

        internal static string ToText(object v)
        {
            return v == null ? "" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Lets markup name a System.Type by its name (ValueType="System.Int32").</summary>
    public class TypeNameConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            var s = value as string;
            return s != null ? Type.GetType(s, true, true) : base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(string) || base.CanConvertTo(context, destinationType); }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) && value is Type ? ((Type)value).FullName : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
