using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;

namespace PELBETOR.Common
{
    /// <summary>
    /// Các hàm mở rộng dùng chung của PELBETOR: kiểm tra rỗng, đổi kiểu, chuỗi, ngày, SQL, phản chiếu.
    /// </summary>
    public static partial class ClsExtensionMethods
    {
        public static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        #region null / empty / bool
        public static bool IsNull(this object obj) => obj == null;
        public static bool IsNotNull(this object obj) => obj != null;
        public static bool IsEmpty(this string s) => string.IsNullOrEmpty(s);
        public static bool IsNotEmpty(this string s) => !string.IsNullOrEmpty(s);
        public static bool IsTrue(this bool b) => b;
        public static bool IsFasle(this bool b) => !b;
        #endregion

        #region convert
        /// <summary>null và DBNull thành "", còn lại ToString().</summary>
        public static string toVString(this object obj)
        {
            if (obj == null || obj is DBNull) return "";
            return Convert.ToString(obj, Invariant);
        }

        /// <summary>string.Format theo InvariantCulture (số và ngày viết được thẳng vào SQL).</summary>
        public static string toVFormat(this string format, params object[] args)
        {
            if (format == null) return "";
            if (args == null || args.Length == 0) return format;
            return string.Format(Invariant, format, args);
        }

        /// <summary>Đổi sang decimal, không được thì 0 (null, DBNull, chuỗi rỗng hay sai).</summary>
        public static decimal toDecimal(this object obj)
        {
            if (obj == null || obj is DBNull) return 0;
            if (obj is decimal d) return d;
            if (obj is bool b) return b ? 1 : 0;
            if (obj is Enum) return Convert.ToDecimal(Convert.ChangeType(obj, Enum.GetUnderlyingType(obj.GetType())), Invariant);
            if (obj is string s)
            {
                s = s.Trim();
                if (decimal.TryParse(s, NumberStyles.Float, Invariant, out d)) return d;
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
                if (decimal.TryParse(s, NumberStyles.Any, Invariant, out d)) return d;
                return 0;
            }
            try { return Convert.ToDecimal(obj, Invariant); }
            catch { return 0; }
        }

        public static bool toBool(this object obj)
        {
            if (obj == null || obj is DBNull) return false;
            if (obj is bool b) return b;
            if (obj is string s)
            {
                s = s.Trim();
                if (bool.TryParse(s, out b)) return b;
                return s.toDecimal() != 0;
            }
            return obj.toDecimal() != 0;
        }

        /// <summary>
        /// Đổi sang DateTime; null, DBNull hay chuỗi không đọc được thành DateTime.MinValue (ngày rỗng).
        /// Chuỗi đọc theo format nếu có, không thì dd/MM/yyyy [HH:mm[:ss]] rồi kiểu ISO.
        /// </summary>
        public static DateTime toDateTime(this object obj, string format = "")
        {
            if (obj == null || obj is DBNull) return DateTime.MinValue;
            if (obj is DateTime dt) return dt;
            if (obj is DateTimeOffset dto) return dto.DateTime;
            string s = obj.toVString().Trim();
            if (s.IsEmpty()) return DateTime.MinValue;
            if (format.IsNotEmpty())
                return DateTime.TryParseExact(s, format, Invariant, DateTimeStyles.None, out dt) ? dt : DateTime.MinValue;
            string[] formats = { "dd/MM/yyyy", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy", "d/M/yyyy H:m:s", "yyyyMMdd", "yyyyMMddHHmm", "yyyyMMddHHmmss" };
            if (DateTime.TryParseExact(s, formats, Invariant, DateTimeStyles.None, out dt)) return dt;
            if (DateTime.TryParse(s, Invariant, DateTimeStyles.None, out dt)) return dt;
            return DateTime.MinValue;
        }

        /// <summary>Ngày rỗng trong CSDL: 01/01/0001 hoặc 31/12/9999.</summary>
        public static bool IsNullDateInDB(this DateTime date)
        {
            return date.Date == DateTime.MinValue.Date || date.Date == DateTime.MaxValue.Date;
        }

        public static bool IsNullDateInDB(this DateTime? date)
        {
            return date == null || date.Value.IsNullDateInDB();
        }

        /// <summary>Ngày theo định dạng (mặc định dd/MM/yyyy).</summary>
        public static string toStringChuan(this object obj, string format = "")
        {
            if (obj == null || obj is DBNull) return "";
            // A number is written as a number (e.g. a count), anything else as a date.
            if (obj is sbyte || obj is byte || obj is short || obj is ushort || obj is int || obj is uint || obj is long || obj is ulong || obj is float || obj is double || obj is decimal)
                return Convert.ToDecimal(obj).ToString(format.IsEmpty() ? "0.##########" : format, Invariant);
            if (format.IsEmpty()) format = "dd/MM/yyyy";
            return obj.toDateTime().ToString(format, Invariant);
        }

        public static T CastToModel<T>(this object obj)
        {
            if (obj == null) return default(T);
            if (obj is T t) return t;
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }
        #endregion

        #region SQL
        /// <summary>Chuỗi thành hằng chuỗi SQL: 'a''b' (dấu nháy đơn viết đôi); null thành ''.</summary>
        public static string toPgVAR(this string s)
        {
            return "'" + (s ?? "").Replace("'", "''") + "'";
        }

        /// <summary>Hằng ngày PostgreSQL: 'yyyy-MM-dd'::date.</summary>
        public static string toPgCompareDate(this object obj)
        {
            return "'" + obj.toDateTime().ToString("yyyy-MM-dd", Invariant) + "'::date";
        }

        /// <summary>Hằng ngày giờ PostgreSQL: 'yyyy-MM-dd HH:mm:ss'::timestamp.</summary>
        public static string toPgCompareTimeStamp(this object obj)
        {
            return "'" + obj.toDateTime().ToString("yyyy-MM-dd HH:mm:ss", Invariant) + "'::timestamp";
        }

        /// <summary>Danh sách cột cách nhau bởi dấu phẩy, có tiền tố bí danh bảng nếu có.</summary>
        public static string toJoinSQLSelect(this IEnumerable<string> cols, string nameAs = "")
        {
            if (cols == null) return "";
            nameAs = nameAs ?? "";
            if (nameAs.IsNotEmpty() && !nameAs.EndsWith(".")) nameAs += ".";
            return string.Join(",", cols.Select(x => nameAs + x));
        }
        #endregion

        #region string
        public static string toJoin(this IEnumerable<string> items, string separator = ",")
        {
            if (items == null) return "";
            return string.Join(separator ?? "", items);
        }

        public static string[] split(this string s, string separator)
        {
            if (s == null) return new string[0];
            return s.Split(new[] { separator }, StringSplitOptions.None);
        }

        /// <summary>So sánh bằng, bỏ qua hoa thường và khoảng trắng đầu cuối.</summary>
        public static bool forceEqual(this string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Contains, bỏ qua hoa thường.</summary>
        public static bool forceContains(this string s, string value)
        {
            return (s ?? "").IndexOf(value ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Replace mọi chỗ, bỏ qua hoa thường.</summary>
        public static string replaceForce(this string s, string oldValue, string newValue)
        {
            if (s.IsEmpty() || oldValue.IsEmpty()) return s ?? "";
            var sb = new StringBuilder();
            int pos = 0, idx;
            while ((idx = s.IndexOf(oldValue, pos, StringComparison.OrdinalIgnoreCase)) >= 0)
            {
                sb.Append(s, pos, idx - pos).Append(newValue);
                pos = idx + oldValue.Length;
            }
            return sb.Append(s, pos, s.Length - pos).ToString();
        }

        /// <summary>Bỏ mọi lần lặp của value ở đầu và cuối chuỗi.</summary>
        public static string trimStartEndForce(this string s, string value)
        {
            s = s ?? "";
            if (value.IsEmpty()) return s;
            while (s.StartsWith(value)) s = s.Substring(value.Length);
            while (s.Length > 0 && s.EndsWith(value)) s = s.Substring(0, s.Length - value.Length);
            return s;
        }

        /// <summary>Các đoạn nằm giữa start và end (không phân biệt hoa thường), theo thứ tự.</summary>
        public static List<string> getStringBetween(this string source, string start, string end)
        {
            var re = new List<string>();
            source = source ?? ""; start = start ?? ""; end = end ?? "";
            while (true)
            {
                int i = source.IndexOf(start, StringComparison.OrdinalIgnoreCase);
                if (i == -1) break;
                int j = source.IndexOf(end, i + start.Length, StringComparison.OrdinalIgnoreCase);
                if (j == -1) break;
                re.Add(source.Substring(i + start.Length, j - i - start.Length));
                source = source.Substring(j + end.Length);
            }
            return re;
        }

        public static string getStringBetweenFrist(this string source, string start, string end)
        {
            return source.getStringBetween(start, end).FirstOrDefault() ?? "";
        }
        #endregion

        #region type / reflection
        private static Type UnNullable(Type type) => type == null ? null : Nullable.GetUnderlyingType(type) ?? type;

        public static bool IsDateTimeType(this Type type) => UnNullable(type) == typeof(DateTime);
        public static bool IsBooleanType(this Type type) => UnNullable(type) == typeof(bool);
        public static bool IsStringTypes(this Type type) => UnNullable(type) == typeof(string) || UnNullable(type) == typeof(char);
        public static bool IsArrayByte(this Type type) => type == typeof(byte[]);

        public static bool IsNumericType(this Type type)
        {
            type = UnNullable(type);
            if (type == null || type.IsEnum) return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>obj là T, hoặc obj là kiểu T / Nullable&lt;T&gt;.</summary>
        public static bool IsTypeOf2<T>(this object obj)
        {
            if (obj is T) return true;
            return obj is Type type && UnNullable(type) == typeof(T);
        }

        /// <summary>Thuộc tính public theo tên, không phân biệt hoa thường.</summary>
        public static PropertyInfo GetProperty(this object obj, string propertyName)
        {
            if (obj == null || propertyName.IsEmpty()) return null;
            var type = obj as Type ?? obj.GetType();
            return type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                ?? type.GetProperties().FirstOrDefault(x => x.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase))
                ?? type.GetProperties().FirstOrDefault(x => x.Name.ToColumnName().Equals(propertyName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The column of a property: its name less a trailing "_" (a member can't share its class's name:
        /// thangkt.thangkt_ is the column thangkt). The table checks and the SQL builders name columns so.
        /// </summary>
        public static string ToColumnName(this string propertyName) => (propertyName ?? "").TrimEnd('_');

        public static object GetValueProperty(this object obj, string propertyName)
        {
            var pro = obj.GetProperty(propertyName);
            if (pro == null || obj is Type) return null;
            return pro.GetValue(obj, null);
        }

        /// <summary>GroupName của [Display] (kiểu cột PostgreSQL của entity kiểu cũ), rỗng nếu không có.</summary>
        public static string DisplayAttributeOfGroupName(this PropertyInfo pro)
        {
            if (pro == null) return "";
            var att = pro.GetCustomAttributes(typeof(DisplayAttribute), true).Cast<DisplayAttribute>().FirstOrDefault();
            return att?.GroupName ?? "";
        }

        /// <summary>"schema.table" của entity (đối tượng hoặc Type).</summary>
        public static string OfTable(this object entityObject)
        {
            if (entityObject == null) return "";
            var type = entityObject as Type ?? entityObject.GetType();
            string schema = "", table = "";
            var ofClass = FindPELBETORAttribute.GetListPELBETORAttributeOfClass(type).FirstOrDefault();
            if (ofClass != null)
            {
                schema = ofClass.SchemaName.toVString();
                table = ofClass.TableName.toVString();
            }
            if (schema.IsEmpty())
            {
                var cat = type.GetCustomAttributes(typeof(CategoryAttribute), true).Cast<CategoryAttribute>().FirstOrDefault();
                if (cat != null) schema = cat.Category;
            }
            if (table.IsEmpty()) table = type.Name;
            table = table.ToLower();
            return schema.IsEmpty() ? table : schema.ToLower() + "." + table;
        }
        #endregion
    }
}
