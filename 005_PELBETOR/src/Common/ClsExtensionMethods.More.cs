using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace PELBETOR.Common
{
    public static partial class ClsExtensionMethods
    {

        #region bool / compare
        public static bool IsTrue(this bool? b) => b == true;
        public static bool IsFasle(this bool? b) => b != true;
        public static bool IsOR(this bool b, params bool[] others) => b || (others != null && others.Any(x => x));
        public static bool IsNotEmptyOnGas(this string s) => !string.IsNullOrWhiteSpace(s);
        public static bool IsBetweenEqual<T>(this T value, T from, T to) where T : IComparable<T> => value.CompareTo(from) >= 0 && value.CompareTo(to) <= 0;
        public static bool IsGreater(this DateTime a, DateTime b) => a > b;
        public static bool IsGreater(this DateTime? a, DateTime b) => a.HasValue && a.Value > b;
        public static bool IsLess(this DateTime a, DateTime b) => a < b;
        /// <summary>No date counts as before any date (a missing expiry date means expired).</summary>
        public static bool IsLess(this DateTime? a, DateTime b) => !a.HasValue || a.Value < b;
        #endregion

        #region number
        public static decimal toDecimalForce0(this object obj) => obj.toDecimal();
        public static double toDouble(this object obj) => (double)obj.toDecimal();
        public static short toInt16(this object obj) => (short)Math.Round(obj.toDecimal(), MidpointRounding.AwayFromZero);
        public static int toToInt32(this object obj) => (int)Math.Round(obj.toDecimal(), MidpointRounding.AwayFromZero);
        public static long toInt64(this object obj) => (long)Math.Round(obj.toDecimal(), MidpointRounding.AwayFromZero);
        public static decimal toAbs(this decimal value) => Math.Abs(value);
        public static decimal toSUMDecimal(this IEnumerable<decimal> values) => values == null ? 0 : values.Sum();
        /// <summary>Làm tròn tiền: mặc định .5 làm tròn ra xa số 0.</summary>
        public static double toRound(this double value, int decimals = 0, MidpointRounding mode = MidpointRounding.AwayFromZero) => Math.Round(value, decimals, mode);
        public static decimal toRound(this decimal value, int decimals = 0, MidpointRounding mode = MidpointRounding.AwayFromZero) => Math.Round(value, decimals, mode);
        #endregion

        #region date
        /// <summary>Ngày dạng số yyyyMMdd, để so sánh ngày không kể giờ.</summary>
        public static decimal toDecimalDate(this DateTime date) => date.Year * 10000 + date.Month * 100 + date.Day;
        public static decimal toDecimalDate(this DateTime? date) => date.HasValue ? date.Value.toDecimalDate() : 0;
        public static string toStringVNDate(this DateTime date) => date.ToString("dd/MM/yyyy", Invariant);
        public static string toStringTimeChuan(this DateTime date) => date.ToString("dd/MM/yyyy HH:mm:ss", Invariant);
        public static string toStringTimeChuan(this DateTime? date) => date.HasValue ? date.Value.toStringTimeChuan() : "";
        public static string toDayOfWeekVN(this DateTime date)
        {
            string[] names = { "Chủ nhật", "Thứ hai", "Thứ ba", "Thứ tư", "Thứ năm", "Thứ sáu", "Thứ bảy" };
            return names[(int)date.DayOfWeek];
        }
        /// <summary>Số mili giây từ 01/01/1970 UTC (giờ máy coi là giờ địa phương).</summary>
        public static long CurrentTimeMillis(this DateTime date) => new DateTimeOffset(DateTime.SpecifyKind(date, DateTimeKind.Local)).ToUnixTimeMilliseconds();
        /// <summary>Tuổi tròn năm tại ngày tính; ngày sinh rỗng thì 0.</summary>
        public static string getAgeHos(this DateTime? birthDate, DateTime atDate)
        {
            if (birthDate.IsNullDateInDB()) return "0";
            var b = birthDate.Value.Date;
            int age = atDate.Year - b.Year;
            if (atDate.Date < b.AddYears(age)) age--;
            return Math.Max(age, 0).ToString(Invariant);
        }
        public static string getAgeHos(this DateTime birthDate, DateTime atDate) => ((DateTime?)birthDate).getAgeHos(atDate);
        #endregion

        #region string
        public static bool startsWith(this string s, string value) => (s ?? "").StartsWith(value ?? "", StringComparison.OrdinalIgnoreCase);
        public static bool ContainsIgnoreCase(this string s, string value) => s.forceContains(value);
        public static bool ContainsIgnoreCase(this IEnumerable<string> items, string value) => items != null && items.Any(x => string.Equals(x, value, StringComparison.OrdinalIgnoreCase));
        public static string trimStart(this string s, string value)
        {
            s = s ?? "";
            if (value.IsEmpty()) return s;
            while (s.StartsWith(value)) s = s.Substring(value.Length);
            return s;
        }
        public static string trimStartEnd(this string s, string value) => s.trimStartEndForce(value);
        public static string addPrefixString(this string s, string prefix, bool ignoreIfEmpty = false) => ignoreIfEmpty && s.IsEmpty() ? s : prefix + s;
        public static string addSubfixString(this string s, string subfix, bool ignoreIfEmpty = false) => ignoreIfEmpty && s.IsEmpty() ? s : s + subfix;
        public static string toJoinBy(this string first, string separator, params string[] others) => string.Join(separator, new[] { first }.Concat(others ?? new string[0]));
        public static string ReplaceCaseInsensitive(this string s, string oldValue, string newValue) => s.replaceForce(oldValue, newValue);
        public static string AddEndNewLine(this string s) => (s ?? "") + "\n";
        public static string toBase64(this string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));
        public static string toJoin(string separator, string[] items) => (items ?? new string[0]).toJoin(separator);

        private static readonly Random random = new Random();
        /// <summary>Chuỗi ngẫu nhiên gồm chữ hoa và số.</summary>
        public static string RandomString(this int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            lock (random) return new string(Enumerable.Range(0, length).Select(_ => chars[random.Next(chars.Length)]).ToArray());
        }

        /// <summary>Nối đường dẫn và tạo các thư mục (trừ phần cuối nếu nó có đuôi tệp).</summary>
        public static string forceCombinePath(this string root, string[] parts)
        {
            string path = Path.Combine(new[] { root }.Concat(parts ?? new string[0]).ToArray());
            string dir = Path.HasExtension(path) ? Path.GetDirectoryName(path) : path;
            if (dir.IsNotEmpty()) Directory.CreateDirectory(dir);
            return path;
        }

        private static int increaseNumber;
        /// <summary>Số đếm tăng dần: mỗi lần đọc tăng 1 (sau resetIncreaseNumber(0) lần đọc đầu là 1).</summary>
        public static int InCreaseNumber => System.Threading.Interlocked.Increment(ref increaseNumber);
        public static void resetIncreaseNumber(int start = 0) => increaseNumber = start;

        public static string AddCDDATA(this string s) => "<![CDATA[" + s + "]]>";
        public static string fromBase64(this string s) => s.IsEmpty() ? "" : Encoding.UTF8.GetString(Convert.FromBase64String(s));
        public static string OfPairValue(this Dictionary<string, string> dic, string key) => dic != null && key != null && dic.TryGetValue(key, out var v) ? v : "";
        /// <summary>Chỉ giữ chữ, số và khoảng trắng.</summary>
        public static string RemoveSpecialCharacters(this string s) => Regex.Replace(s ?? "", @"[^\p{L}\p{Nd}\s]", "");

        /// <summary>Bỏ dấu tiếng Việt (đ → d).</summary>
        public static string RemoveSign4VietnameseString(this string s)
        {
            if (s.IsEmpty()) return s ?? "";
            var sb = new StringBuilder();
            foreach (var c in s.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }

        public static T ToEnum<T>(this string s)
        {
            try { return (T)Enum.Parse(typeof(T), (s ?? "").Trim(), true); }
            catch { return default(T); }
        }
        #endregion

        #region json
        public static string ToJsonNewtonSerialize(this object obj) => JsonConvert.SerializeObject(obj);
        /// <summary>JSON bỏ các thuộc tính có tên trong danh sách.</summary>
        public static string ToJsonNewtonSerialize(this object obj, string[] ignoreProperties)
        {
            var resolver = new PropertyRenameAndIgnoreSerializerContractResolver();
            resolver.AddIgnoreProperty(ignoreProperties ?? new string[0]);
            return obj.ToJsonNewtonSerializeByContractResolver(resolver);
        }
        public static T ToJsonNewtonDeSerialize<T>(this string json) => json.IsEmpty() ? default(T) : JsonConvert.DeserializeObject<T>(json);
        public static string ToJsonNewtonSerializeByContractResolver(this object obj, IContractResolver resolver) => JsonConvert.SerializeObject(obj, new JsonSerializerSettings { ContractResolver = resolver });
        public static List<T> ToListByNewtonJson<T>(this DataTable table) => table == null ? new List<T>() : JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(table));
        /// <summary>
        /// Như ToJsonNewtonDeSerialize, nhưng rỗng, null hay sai thì tạo mới; sau đó gán các giá trị
        /// kèm theo: một Dictionary tên → giá trị, hoặc từng cặp tên, giá trị.
        /// </summary>
        public static T ToJsonNewtonDeSerializeForceNew<T>(this string json, params object[] values)
        {
            T result = default(T);
            try { result = json.ToJsonNewtonDeSerialize<T>(); } catch { }
            if (result == null) result = Activator.CreateInstance<T>();
            values = values ?? new object[0];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is IDictionary dic)
                    foreach (DictionaryEntry x in dic) result.ForceSetValueProperty(x.Key.toVString(), x.Value);
                else if (values[i] is string name && i + 1 < values.Length)
                    result.ForceSetValueProperty(name, values[++i]);
            }
            return result;
        }

        /// <summary>So sánh hai JSON, coi ngày rỗng (0001-01-01 …) như null.</summary>
        public static bool forceEqualNullDateJson(this string a, string b)
        {
            string norm(string s) => Regex.Replace(s ?? "", "\"0001-01-01T00:00:00[^\"]*\"", "null");
            return norm(a).forceEqual(norm(b));
        }

        /// <summary>Mỗi dòng thành một entity (cột khớp tên thuộc tính, không phân biệt hoa thường).</summary>
        public static List<T> ToList<T>(this DataTable table) => table == null ? new List<T>() : table.Rows.Cast<DataRow>().Select(r => r.createEntityFromRow<T>()).ToList();
        public static List<T> ToListEntity<T>(this DataTable table) => table.ToList<T>();
        /// <summary>List của kiểu entity (entity hoặc Type), mỗi dòng một entity.</summary>
        public static IList ToList(this DataTable table, object typeOrEntity)
        {
            var type = typeOrEntity as Type ?? typeOrEntity.GetType();
            var list = O.CreateListFromType(type);
            foreach (DataRow row in table?.Rows ?? new DataTable().Rows)
            {
                var entity = Activator.CreateInstance(type);
                foreach (DataColumn col in row.Table.Columns) entity.ForceSetValueProperty(col.ColumnName, row[col]);
                list.Add(entity);
            }
            return list;
        }
        public static IList ToListByNewtonJson(this DataTable table, Type type) => (IList)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(table ?? new DataTable()), typeof(List<>).MakeGenericType(type));
        public static T createEntityFromRow<T>(this DataRow row)
        {
            if (row == null) return default(T);
            T entity = Activator.CreateInstance<T>();
            foreach (DataColumn col in row.Table.Columns) entity.ForceSetValueProperty(col.ColumnName, row[col]);
            return entity;
        }
        public static bool IsRowCountGreater0(this DataTable table) => table != null && table.Rows.Count > 0;

        /// <summary>Lỗi PostgreSQL 42703 (cột không tồn tại), ở lỗi này hay lỗi bên trong.</summary>
        public static bool IsExceptionPgColumnDoesNotExist(this Exception ex)
        {
            for (var e = ex; e != null; e = e.InnerException)
                if (e is Npgsql.PostgresException pg && pg.SqlState == "42703") return true;
            return false;
        }

        public static T CloneObject<T>(this T obj) => obj == null ? obj : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));

        /// <summary>Giá trị chuỗi của khóa trong JSON; không có hay JSON sai thì "".</summary>
        public static string JSON_GetStringValueOrEmpty(this string json, string key)
        {
            try { return JObject.Parse(json ?? "")[key]?.ToString() ?? ""; }
            catch { return ""; }
        }

        /// <summary>Chỉ giữ các thuộc tính kiểu của hệ thống (số, chuỗi, ngày …), bỏ các đối tượng và danh sách con.</summary>
        private class SystemPropertyOnlyResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.ShouldSerialize = p.ShouldDeserialize = _ => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(Guid);
                return p;
            }
        }
        private static readonly JsonSerializerSettings SystemPropertyOnly = new JsonSerializerSettings { ContractResolver = new SystemPropertyOnlyResolver() };
        public static string ToJsonNewtonSerializeWithIgnoreNotSystemProperty(this object obj) => JsonConvert.SerializeObject(obj, SystemPropertyOnly);
        public static T ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<T>(this string json) => json.IsEmpty() ? default(T) : JsonConvert.DeserializeObject<T>(json, SystemPropertyOnly);
        #endregion

        #region list / table
        public static T FirstOrNew<T>(this IEnumerable<T> source)
        {
            var first = source == null ? default(T) : source.FirstOrDefault();
            if (first != null) return first;
            if (typeof(T) == typeof(string)) return (T)(object)"";
            return typeof(T).IsAbstract || typeof(T).IsInterface ? default(T) : Activator.CreateInstance<T>();
        }

        public static List<T> CastToList<T>(this object obj) => obj is IEnumerable e ? e.Cast<T>().ToList() : new List<T>();

        /// <summary>DataTable có một cột cho mỗi thuộc tính public.</summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items)
        {
            var table = new DataTable(typeof(T).Name);
            var pros = typeof(T).GetProperties().Where(x => x.CanRead && x.GetIndexParameters().Length == 0).ToList();
            foreach (var p in pros) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in items ?? new T[0])
                table.Rows.Add(pros.Select(p => p.GetValue(item, null) ?? (object)DBNull.Value).ToArray());
            return table;
        }
        public static DataTable LINQToDataTable<T>(this IEnumerable<T> items) => items.ToDataTable();
        #endregion

        #region reflection
        public static string OfName<T>(this T obj, System.Linq.Expressions.Expression<Func<T, object>> expression) => PELBETOR.Common.O2.OfName(obj, expression);
        public static string[] OfParaName<T>(this T obj, System.Linq.Expressions.Expression<Func<T, object>> expression) => PELBETOR.Common.O2.OfParaName(obj, expression);

        public static List<string> ListProperty(this object obj, bool lowerCase = false)
        {
            if (obj == null) return new List<string>();
            var type = obj as Type ?? obj.GetType();
            return type.GetProperties().Select(x => lowerCase ? x.Name.ToLower() : x.Name).ToList();
        }

        /// <summary>Gán giá trị cho thuộc tính (không phân biệt hoa thường), đổi kiểu nếu cần; không có thuộc tính thì bỏ qua.</summary>
        public static void ForceSetValueProperty(this object obj, string propertyName, object value)
        {
            var pro = obj.GetProperty(propertyName);
            if (pro == null || !pro.CanWrite || obj is Type) return;
            pro.SetValue(obj, ChangeType(value, pro.PropertyType), null);
        }

        /// <summary>Như ForceSetValueProperty, nhưng null thành giá trị mặc định của kiểu (chuỗi "" , số 0).</summary>
        public static void ForceSetValuePropertyByDefaultValueTypeWhenNull(this object obj, string propertyName, object value)
        {
            var pro = obj.GetProperty(propertyName);
            if (pro == null || !pro.CanWrite || obj is Type) return;
            if (value == null || value is DBNull)
                value = pro.PropertyType == typeof(string) ? "" : (pro.PropertyType.IsValueType ? Activator.CreateInstance(pro.PropertyType) : null);
            pro.SetValue(obj, ChangeType(value, pro.PropertyType), null);
        }

        internal static object ChangeType(object value, Type type)
        {
            if (value == null || value is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            // Chuỗi rỗng (ô nhập để trống) làm trống thuộc tính kiểu khác chuỗi.
            if (value is string text && text.Trim() == "" && t != typeof(string)) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t.IsEnum) return value is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, value.toToInt32());
            if (t == typeof(string)) return value.toVString();
            if (t == typeof(DateTime)) return value.toDateTime();
            if (t == typeof(bool)) return value.toBool();
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(value.toDecimal(), t, Invariant);
            return Convert.ChangeType(value, t, Invariant);
        }

        public static string versionOfClass(this object obj) => obj == null ? "" : (obj as Type ?? obj.GetType()).Assembly.GetName().Version.ToString();

        /// <summary>"Kiểu.Hàm(tham số=giá trị, …)".</summary>
        public static string toStringMethod(this MethodBase method, params object[] args)
        {
            if (method == null) return "";
            var pars = method.GetParameters();
            var values = (args ?? new object[0]).Select((a, i) => (i < pars.Length ? pars[i].Name + "=" : "") + a.toVString());
            return method.DeclaringType?.FullName + "." + method.Name + "(" + string.Join(", ", values) + ")";
        }
        #endregion

        #region licence token
        /// <summary>
        /// Mã hóa / giải mã token bản quyền: phần mã của nhà sản xuất không có ở đây, nên luôn báo lỗi
        /// (bên gọi coi mọi lỗi là "không dùng được").
        /// </summary>
        public static string ToAZ(this string s, string key)
        {
            throw new NotSupportedException("ToAZ: licence token codec is not available.");
        }

        public static string ToZA(this string s, string key)
        {
            throw new NotSupportedException("ToZA: licence token codec is not available.");
        }

        /// <summary>Giải mã mã riêng; không giải được thì "" (ở đây luôn "", nên tính năng riêng tắt).</summary>
        public static string OpenSSLDecryptForceEmpty(this string s)
        {
            return "";
        }

        #endregion

        #region exception
        /// <summary>Bọc lỗi với một câu giải thích thêm; lỗi gốc là InnerException.</summary>
        public static Exception AddString(this Exception ex, string message) => new Exception(message + (ex == null ? "" : Environment.NewLine + ex.Message), ex);
        /// <summary>Ghi log và trả lại lỗi để throw (như CommonMethod.LogException).</summary>
        public static Exception newException(this Exception ex, System.Reflection.MethodBase method, params object[] args) => Gas.CommonMethod.LogException(ex, method, args);
        #endregion

        #region xml
        public static string toSerializeXml(this object obj) => obj.toSerializeXml(null);

        private static string toSerializeXml(this object obj, XmlAttributeOverrides overrides)
        {
            if (obj == null) return "";
            var ns = new XmlSerializerNamespaces(); ns.Add("", "");
            using (var sw = new Utf8StringWriter())
            {
                (overrides == null ? new XmlSerializer(obj.GetType()) : new XmlSerializer(obj.GetType(), overrides)).Serialize(sw, obj, ns);
                return sw.ToString();
            }
        }

        public static T toSerializeModel<T>(this string xml)
        {
            if (xml.IsEmpty()) return default(T);
            using (var sr = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
        }

        /// <summary>
        /// XML gửi cổng BHXH / hóa đơn: không namespace, UTF-8. genEmpty=false bỏ các thẻ rỗng;
        /// omitXmlDeclaration bỏ dòng &lt;?xml …?&gt; (để ghép vào XML khác); fields (nếu có) chỉ giữ
        /// các thẻ con của gốc có tên trong danh sách, theo thứ tự danh sách. Giá trị đã bọc
        /// &lt;![CDATA[x]]&gt; (AddCDDATA) được ghi là CDATA của x.
        /// </summary>
        public static string toSerializeXmlBHXH(this object obj, bool genEmpty = true, bool omitXmlDeclaration = false, List<string> fields = null)
        {
            return SerializeXmlBHXH(obj, genEmpty, omitXmlDeclaration, fields, false);
        }

        /// <summary>Như toSerializeXmlBHXH, các giá trị có ký tự &lt; &gt; &amp; được đặt trong CDATA.</summary>
        public static string toSerializeXmlBHXHAutoCDDataByGPT(this object obj, bool genEmpty = true, bool omitXmlDeclaration = false, List<string> fields = null)
        {
            return SerializeXmlBHXH(obj, genEmpty, omitXmlDeclaration, fields, true);
        }

        /// <summary>Như toSerializeXmlBHXH, với tên thẻ đổi bởi XmlAttributeOverrides.</summary>
        public static string toSerializeXmlBHXHByXmlAttributeOverrides(this object obj, bool genEmpty, bool omitXmlDeclaration, XmlAttributeOverrides overrides)
        {
            return SerializeXmlBHXH(obj, genEmpty, omitXmlDeclaration, null, false, overrides);
        }

        private static string SerializeXmlBHXH(object obj, bool genEmpty, bool omitXmlDeclaration, List<string> fields, bool cdata, XmlAttributeOverrides overrides = null)
        {
            if (obj == null) return "";
            var doc = System.Xml.Linq.XDocument.Parse(obj.toSerializeXml(overrides));
            var root = doc.Root;
            if (fields != null && fields.Count > 0)
            {
                var children = root.Elements().ToList();
                children.ForEach(x => x.Remove());
                foreach (var name in fields)
                    root.Add(children.Where(x => x.Name.LocalName == name));
            }
            if (!genEmpty)
                root.Descendants().Where(x => !x.HasElements && x.Value.IsEmpty()).ToList().ForEach(x => x.Remove());
            foreach (var leaf in root.Descendants().Where(x => !x.HasElements && (x.Value.RemoveCDDATA() != x.Value || cdata && x.Value.IndexOfAny(new[] { '<', '>', '&' }) >= 0)).ToList())
                leaf.ReplaceNodes(new System.Xml.Linq.XCData(leaf.Value.RemoveCDDATA()));
            var settings = new XmlWriterSettings { OmitXmlDeclaration = omitXmlDeclaration, Encoding = new UTF8Encoding(false), Indent = true };
            using (var sw = new Utf8StringWriter())
            {
                using (var xw = XmlWriter.Create(sw, settings)) doc.Save(xw);
                return sw.ToString();
            }
        }

        /// <summary>Bỏ mọi thẻ có tên này (cả nội dung) khỏi chuỗi XML.</summary>
        public static string XMLRemoveTagByTagName(this string xml, string tagName)
        {
            if (xml.IsEmpty() || tagName.IsEmpty()) return xml ?? "";
            string name = Regex.Escape(tagName);
            return Regex.Replace(xml, "[ \\t]*<" + name + "(\\s[^>]*)?(/>|>.*?</" + name + ">)\\s*?(\\r?\\n)?", "", RegexOptions.Singleline);
        }

        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }
        #endregion
    }

    /// <summary>Các hàm danh sách gọi theo tên lớp.</summary>
    public static class ClsList
    {
        public static List<T> ToListEntity<T>(DataTable table) => table.ToListEntity<T>();
    }

    public static class ClsExtensionMethodsv2
    {
        /// <summary>Thử mở kết nối TCP tới ip:port trong số giây cho phép.</summary>
        public static bool CheckConnectHost(string ip, int port, double seconds)
        {
            try
            {
                using (var client = new System.Net.Sockets.TcpClient())
                    return client.ConnectAsync(ip, port).Wait(TimeSpan.FromSeconds(seconds)) && client.Connected;
            }
            catch { return false; }
        }

        public static List<T> ToListEnum<T>() => Enum.GetValues(typeof(T)).Cast<T>().ToList();
    }
}
