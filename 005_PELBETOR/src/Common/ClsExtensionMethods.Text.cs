using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.SQLPg;

namespace PELBETOR.Common
{
    public static partial class ClsExtensionMethods
    {
        #region string
        /// <summary>Đánh dấu chữ đậm / nghiêng cho hộp thông báo.</summary>
        public static string ToHTMLBold(this string s) => "<b>" + s + "</b>";
        public static string ToHTMLItalic(this string s) => "<i>" + s + "</i>";
        public static string ToHTMLBoldItalic(this string s) => "<b><i>" + s + "</i></b>";
        public static bool IsEmptyOnGas(this string s) => string.IsNullOrWhiteSpace(s);
        public static bool forceEqualIsFalse(this string a, string b) => !a.forceEqual(b);
        public static bool endsWith(this string s, string value) => (s ?? "").EndsWith(value ?? "", StringComparison.OrdinalIgnoreCase);
        public static bool endsWithForce(this string s, string value) => (s ?? "").Trim().EndsWith(value ?? "", StringComparison.OrdinalIgnoreCase);
        public static string addBothfixString(this string s, string fix) => fix + s + fix;
        public static string addBothfixSemicolon(this string s) => s.addBothfixString(";");
        public static string AddBeginNewLine(this string s) => "\n" + s;
        public static string AddBothNewLine(this string s) => "\n" + s + "\n";
        public static string SubStringOnLeft(this string s, int length) => (s ?? "").Length <= length ? s ?? "" : s.Substring(0, length);
        public static string SubStringOnRight(this string s, int length) => (s ?? "").Length <= length ? s ?? "" : s.Substring(s.Length - length);
        public static string trimStartForce(this string s, string value) => s.trimStart(value);
        public static string trimStartFrom(this string s, string value) => s.trimStart(value);
        public static string trimEndForce(this string s, string value)
        {
            s = s ?? "";
            if (value.IsEmpty()) return s;
            while (s.EndsWith(value)) s = s.Substring(0, s.Length - value.Length);
            return s;
        }
        public static string trimEnd(this string s, string value) => s.trimEndForce(value);
        /// <summary>Đoạn từ start đầu tiên tới end cuối cùng, gồm cả hai dấu (vd. khối JSON "{…}").</summary>
        public static string getStringBetweenFristWithStartEndString(this string s, string start, string end)
        {
            s = s ?? "";
            int i = s.IndexOf(start ?? "", StringComparison.Ordinal), j = s.LastIndexOf(end ?? "", StringComparison.Ordinal);
            return i < 0 || j < i ? "" : s.Substring(i, j - i + (end ?? "").Length);
        }
        /// <summary>MD5 (UTF-8) dạng hex chữ thường.</summary>
        public static string toCreateMD5(this string s)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s ?? ""))).Replace("-", "").ToLowerInvariant();
        }
        public static string RemoveSpecialCharactersOnlyAz09(this string s) => Regex.Replace(s ?? "", "[^A-Za-z0-9]", "");
        public static string replaceXMLSpecial(this string s) => System.Security.SecurityElement.Escape(s ?? "");
        /// <summary>Giá trị chuỗi, null thành "".</summary>
        public static string Val(this string s) => s ?? "";
        public static void msgBox(this string msg) => XMsgBox.Info(msg);
        public static string ToStringJoin(this IEnumerable<string> items, string separator) => items.toJoin(separator);

        private const string CDataStart = "<![CDATA[", CDataEnd = "]]>";
        public static string AddCDDATAIfNotExist(this string s) => (s ?? "").StartsWith(CDataStart) ? s : (s ?? "").AddCDDATA();
        /// <summary>Chỉ đặt trong CDATA khi có ký tự đặc biệt của XML.</summary>
        public static string AddCDDATAIfNotExistAndNeeds(this string s) => (s ?? "").IndexOfAny(new[] { '<', '>', '&', '\'', '"' }) >= 0 ? s.AddCDDATAIfNotExist() : s;
        public static string RemoveCDDATA(this string s)
        {
            s = s ?? "";
            return s.StartsWith(CDataStart) && s.EndsWith(CDataEnd) ? s.Substring(CDataStart.Length, s.Length - CDataStart.Length - CDataEnd.Length) : s;
        }
        #endregion

        #region number / words
        /// <summary>Số gọn (12.50 → "12.5").</summary>
        public static string toStringChuanNotEmpty(this decimal value) => value.ToString("0.##########", Invariant);

        private static readonly string[] ChuSo = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        private static readonly string[] DonViNhom = { "", " nghìn", " triệu", " tỷ", " nghìn tỷ", " triệu tỷ" };

        private static string DocBaSo(int n, bool full)
        {
            int tram = n / 100, chuc = n / 10 % 10, donvi = n % 10;
            var parts = new List<string>();
            if (full || tram > 0) parts.Add(ChuSo[tram] + " trăm");
            if (chuc == 0 && donvi > 0 && (full || tram > 0)) parts.Add("linh");
            else if (chuc == 1) parts.Add("mười");
            else if (chuc > 1) parts.Add(ChuSo[chuc] + " mươi");
            if (donvi == 1 && chuc > 1) parts.Add("mốt");
            else if (donvi == 5 && chuc > 0) parts.Add("lăm");
            else if (donvi > 0) parts.Add(ChuSo[donvi]);
            return string.Join(" ", parts);
        }

        /// <summary>Số tiền bằng chữ: 1.250.000 → "Một triệu hai trăm năm mươi nghìn đồng chẵn".</summary>
        public static string ToStringNumberVN(this decimal value)
        {
            decimal n = Math.Round(Math.Abs(value), 0, MidpointRounding.AwayFromZero);
            string words;
            if (n == 0) words = "không";
            else
            {
                var groups = new List<int>();
                for (; n > 0; n = Math.Floor(n / 1000)) groups.Add((int)(n % 1000));
                var parts = new List<string>();
                for (int i = groups.Count - 1; i >= 0; i--)
                    if (groups[i] > 0) parts.Add(DocBaSo(groups[i], i < groups.Count - 1) + DonViNhom[Math.Min(i, DonViNhom.Length - 1)]);
                words = string.Join(" ", parts);
            }
            if (value < 0) words = "âm " + words;
            return char.ToUpper(words[0]) + words.Substring(1) + " đồng chẵn";
        }
        public static string ToStringNumberVN(this double value) => ((decimal)value).ToStringNumberVN();
        public static string ToStringNumberVNWithRound(this decimal value, int decimals = 0, MidpointRounding mode = MidpointRounding.AwayFromZero) => value.toRound(decimals, mode).ToStringNumberVN();
        #endregion

        #region date
        public static string toStringVNDateTime(this DateTime date) => date.ToString("dd/MM/yyyy HH:mm:ss", Invariant);
        public static string toStringChuanWithEmptyWhenNullDB(this DateTime? date, string format = "") => date.IsNullDateInDB() ? "" : date.toStringChuan(format);
        /// <summary>Ngày giờ kiểu XML BHXH yyyyMMddHHmm; ngày rỗng thành "".</summary>
        public static string toYYYYMMddHHmm(this DateTime date) => date.IsNullDateInDB() ? "" : date.ToString("yyyyMMddHHmm", Invariant);
        public static string toYYYYMMddHHmm(this DateTime? date) => date.IsNullDateInDB() ? "" : date.Value.toYYYYMMddHHmm();
        /// <summary>Ngày kiểu BHXH (yyyyMMdd…) rỗng: chuỗi rỗng, 0001-01-01 hoặc 9999-12-31.</summary>
        public static bool IsEmptyBHXHDate(this string s) => s.IsEmptyOnGas() || s.Trim().StartsWith("0001") || s.Trim().StartsWith("9999");
        public static int getAge(this DateTime birthDate, DateTime atDate) => int.Parse(birthDate.getAgeHos(atDate), Invariant);
        /// <summary>Ngày cuối tháng của năm (this) và tháng.</summary>
        public static DateTime getEndDateOfMonth(this int year, int month) => new DateTime(year, month, DateTime.DaysInMonth(year, month));

        /// <summary>So sánh ngày (không kể giờ) của cột với một ngày, như các hàm SQLPg.</summary>
        public static string toSQLEqualDate(this string column, DateTime date) => date.CreateSQLCompareOnFieldDate(column, v_Compare.isEQ);
        public static string toSQLGreaterEqualDate(this string column, DateTime date) => date.CreateSQLCompareOnFieldDate(column, v_Compare.isGE);
        public static string toSQLLessEqualDate(this string column, DateTime date) => date.CreateSQLCompareOnFieldDate(column, v_Compare.isLE);
        public static string toSQLEqualDate(this DateTime date, string column) => column.toSQLEqualDate(date);
        public static string toSQLGreaterEqualDate(this DateTime date, string column) => column.toSQLGreaterEqualDate(date);
        public static string toSQLLessEqualDate(this DateTime date, string column) => column.toSQLLessEqualDate(date);
        public static string toSQLBetweenEqualDate(this string column, DateTime from, DateTime to) => column.toSQLGreaterEqualDate(from) + " AND " + column.toSQLLessEqualDate(to);
        public static string toSQLCompareDateTimeEquals(this string column, DateTime date) => date.CreateSQLCompareOnFieldTimeStamp(column, v_Compare.isEQ);
        #endregion

        #region object / type
        public static bool IsNotDefault<T>(this T value) => !EqualityComparer<T>.Default.Equals(value, default(T));
        /// <summary>Giá trị số của enum bằng n.</summary>
        /// <summary>Each word with a capital first letter: "nguyễn văn an" gives "Nguyễn Văn An".</summary>
        public static string toUpperWord(string s) => System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase((s ?? "").ToLower());

        public static bool eqInt(this Enum value, int n) => Convert.ToInt64(value) == n;

        /// <summary>The enum value is not its type's default (0).</summary>
        public static bool IsNotDefault(this Enum value) => Convert.ToInt64(value) != 0;
        public static T As<T>(this object obj) => obj is T t ? t : default(T);
        public static bool IsTypeOf<T>(this object obj) => obj is T;
        public static bool IsList(this object obj) => obj is IList;
        public static bool IsListTypeOf2<T>(this object obj) => obj is IEnumerable<T>;
        /// <summary>Một phần tử mới cùng kiểu với phần tử của danh sách.</summary>
        public static object newItemOfList(this object list)
        {
            var type = list?.GetType();
            var itemType = type?.IsArray == true ? type.GetElementType() : type?.GetGenericArguments().FirstOrDefault();
            return itemType == null ? null : Activator.CreateInstance(itemType);
        }
        /// <summary>Các phần tử của danh sách (hoặc các dòng của DataTable) dạng object.</summary>
        public static List<object> toListObject(this object source)
        {
            if (source is DataTable table) return table.Rows.Cast<object>().ToList();
            return source is IEnumerable items && !(source is string) ? items.Cast<object>().ToList() : new List<object>();
        }
        public static T LastOrNew<T>(this IEnumerable<T> source) => (source ?? new T[0]).Reverse().FirstOrNew();
        public static T secondOrNew<T>(this IEnumerable<T> source) => (source ?? new T[0]).Skip(1).FirstOrNew();

        /// <summary>Các thuộc tính bắt buộc: [PELBETORAttribute(IsEmpty = false)].</summary>
        public static List<string> GetPropertyNameIsNotEmpty(this Type type) =>
            FindPELBETORAttribute.GetDicPELBETORAttributeOfProperty(type).Where(x => x.Value.Any(y => !y.IsEmpty)).Select(x => x.Key.Name).ToList();

        /// <summary>Các thuộc tính có [Display] (có tên hiển thị / mô tả).</summary>
        public static List<string> ListPropertyWithDefine(this Type type) =>
            type.GetProperties().Where(x => x.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), true).Any()).Select(x => x.Name).ToList();

        public static string DisplayAttributeOfName(this PropertyInfo pro) => pro?.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), true).Cast<System.ComponentModel.DataAnnotations.DisplayAttribute>().FirstOrDefault()?.Name ?? "";
        public static string DisplayAttributeOfDescription(this PropertyInfo pro) => pro?.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), true).Cast<System.ComponentModel.DataAnnotations.DisplayAttribute>().FirstOrDefault()?.Description ?? "";

        /// <summary>"schema."TenBang"" giữ hoa thường của tên lớp (bảng tạo bằng tên có ngoặc kép).</summary>
        public static string OfTableByInitialCase(this object entityObject)
        {
            if (entityObject == null) return "";
            var type = entityObject as Type ?? entityObject.GetType();
            string table = entityObject.OfTable();
            int dot = table.IndexOf('.');
            return (dot < 0 ? "" : table.Substring(0, dot + 1)) + "\"" + type.Name + "\"";
        }
        #endregion

        #region json / table
        public static string toJSonSerialize(this object obj) => new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(obj);
        public static T toJSonDeSerialize<T>(this string json) => json.IsEmpty() ? default(T) : new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Deserialize<T>(json);
        /// <summary>Giá trị theo đường dẫn JSON (vd. "data.access_token"), "" nếu không có.</summary>
        public static string GetValueJSONByPathForce(this string json, string path)
        {
            try { return JToken.Parse(json ?? "").SelectToken(path)?.ToString() ?? ""; }
            catch { return ""; }
        }
        /// <summary>Như ToListByNewtonJson, giá trị không đổi được kiểu thì bỏ qua.</summary>
        public static List<T> ToListByNewtonJsonIgnoreError<T>(this DataTable table)
        {
            if (table == null) return new List<T>();
            var settings = new JsonSerializerSettings { Error = (s, e) => e.ErrorContext.Handled = true };
            return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(table), settings) ?? new List<T>();
        }
        public static IList ToListOfType(this DataTable table, Type type) => table.ToList(type);
        /// <summary>Như ToJsonNewtonDeSerialize, giá trị không đổi được kiểu thì bỏ qua.</summary>
        public static T ToJsonNewtonDeSerializeIgnoreError<T>(this string json) =>
            json.IsEmpty() ? default(T) : JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { Error = (s, e) => e.ErrorContext.Handled = true });
        public static T ToEntityByNewtonJson<T>(this DataRow row)
        {
            if (row == null) return default(T);
            var dic = row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c] is DBNull ? null : row[c]);
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(dic));
        }
        public static T ToNewEntity<T>(this DataRow row) => row.createEntityFromRow<T>();
        public static List<string> ListColumns(this DataTable table) => table == null ? new List<string>() : table.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToList();
        /// <summary>Nối các giá trị (khác rỗng) của một cột; distinct bỏ giá trị trùng.</summary>
        public static string joinValueOfColumn(this DataTable table, string column, string separator, bool distinct = false)
        {
            if (table == null || !table.Columns.Contains(column)) return "";
            var values = table.Rows.Cast<DataRow>().Select(r => r[column].toVString()).Where(x => x.IsNotEmpty());
            if (distinct) values = values.Distinct();
            return string.Join(separator, values);
        }
        #endregion

        #region file
        public static string GetFileName(this string path) => Path.GetFileName(path);

        /// <summary>Hộp chọn tệp mở ở thư mục initialPath; trả về đường dẫn đã chọn, "" nếu bỏ qua.</summary>
        public static string showChooseFileDialog(this string initialPath)
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                if (initialPath.IsTrueExistDir()) dialog.InitialDirectory = initialPath;
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dialog.FileName : "";
            }
        }
        public static bool IsTrueExistFile(this string path) => path.IsNotEmpty() && File.Exists(path);
        public static bool IsTrueExistDir(this string path) => path.IsNotEmpty() && Directory.Exists(path);

        public static string forceCombineAndCreateFolder(this string root, string folder)
        {
            string path = Path.Combine(root ?? "", folder ?? "");
            Directory.CreateDirectory(path);
            return path;
        }
        public static string forceCombinePath(this string root, string part) => forceCombinePath(root, new[] { part });

        /// <summary>Ghi nội dung vào tệp (tạo thư mục nếu cần).</summary>
        public static void toOptionFile(this string content, string pathFile)
        {
            string dir = Path.GetDirectoryName(pathFile);
            if (dir.IsNotEmpty()) Directory.CreateDirectory(dir);
            File.WriteAllText(pathFile, content ?? "");
        }

        /// <summary>Thêm một dòng vào Log\yyyyMMdd.log (hoặc Log\&lt;tên&gt;_yyyyMMdd.log).</summary>
        public static void toLogFile(this string content) => WriteLog(content, "");
        public static void toLogFileOfName(this Exception ex, string name) => WriteLog(ex?.ToString(), name + "_");
        private static void WriteLog(string content, string prefix)
        {
            try
            {
                Directory.CreateDirectory(Gas.CommonMethod.PathLog);
                File.AppendAllText(Path.Combine(Gas.CommonMethod.PathLog, prefix + DateTime.Now.ToString("yyyyMMdd") + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + content + Environment.NewLine);
            }
            catch { }
        }

        /// <summary>Ảnh đại diện w×h: nền màu theo chuỗi, chữ cái đầu ở giữa.</summary>
        public static Image RandomImage(this string text, int width, int height)
        {
            text = text ?? "";
            var rnd = new Random(text.GetHashCode());
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(height / 3, 6), FontStyle.Bold))
            {
                g.Clear(Color.FromArgb(rnd.Next(40, 200), rnd.Next(40, 200), rnd.Next(40, 200)));
                var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(text.Length > 2 ? text.Substring(0, 2) : text, font, Brushes.White, new RectangleF(0, 0, width, height), sf);
            }
            return bmp;
        }

        public static Image ToBitmap(this byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            using (var ms = new MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms));
        }
        #endregion
    }
}
