using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace PELBETOR.Common
{
    /// <summary>The two schemas a table lives in: the working one and the archive (store) of closed periods.</summary>
    public enum eSchema
    {
        current,
        store
    }

    public static partial class ClsExtensionMethods
    {
        /// <summary>Bằng nhau, không phân biệt hoa thường (forceEqual).</summary>
        public static bool forceEqualIsTrue(this string a, string b) => a.forceEqual(b);

        /// <summary>Cỡ tệp dễ đọc: 512 B, 1.5 KB, 2.25 MB, 1.1 GB.</summary>
        public static string toStringByte(this long size)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = size;
            int unit = 0;
            while (value >= 1024 && unit < units.Length - 1) { value /= 1024; unit++; }
            return value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + units[unit];
        }
        /// <summary>The object itself, so that x.O2().OfName(…) names a member as O2.OfName(x, …) does.</summary>
        public static T O2<T>(this T obj) => obj;

        /// <summary>The column name of the member: chungtu.Of(x => x.tutruc).</summary>
        public static string Of<T>(this T obj, Expression<Func<T, object>> expression) => PELBETOR.Common.O2.OfName(obj, expression);

        /// <summary>The year of the date (the calendar year in Vietnam).</summary>
        public static int ToYearVN(this DateTime date) => date.Year;

        /// <summary>The date in the given format.</summary>
        public static string toStringTimeChuan(this DateTime date, string format) => date.ToString(format, System.Globalization.CultureInfo.InvariantCulture);

        public static string trimEnd(this string s, char c) => (s ?? "").TrimEnd(c);


        /// <summary>Puts the text on the clipboard (a form's thread).</summary>
        public static void copyToClipboard(this string text)
        {
            if (text.IsNotEmpty()) System.Windows.Forms.Clipboard.SetText(text);
        }

        public static bool IsEqual(this DateTime date, DateTime other) => date == other;

        public static bool IsLessOrEqual(this DateTime date, DateTime other) => date <= other;

        public static bool hasItem<T>(this IEnumerable<T> list) => list != null && list.Any();

        /// <summary>The first length characters of the text (the kind part of a code).</summary>
        public static string VAL(this string s, int length) => (s ?? "").Length > length ? s.Substring(0, length) : (s ?? "");

        /// <summary>A band of several columns, each {caption, field}.</summary>
        public static DevExpress.XtraGrid.Views.BandedGrid.GridBand AddGridBand(this PELBETOR.CtrlDev.PELBETORBandedGridView view, string caption, List<string> column, params List<string>[] moreColumns)
        {
            return view.AddGridBand(caption, new[] { column }.Concat(moreColumns).ToArray());
        }
    }

    public static class ClsEmail
    {
        /// <summary>
        /// Mails the support addresses through the SMTP server that the program's configuration names
        /// (system.net/mailSettings); with none configured it throws, and the caller logs it.
        /// </summary>
        public static void sendGmailPELBETORHotro(string[] to, string subject, string body, string attachment = "")
        {
            using (var smtp = new SmtpClient())
            using (var mail = new MailMessage())
            {
                mail.From = new MailAddress(to.First());
                to.ToList().ForEach(x => mail.To.Add(x));
                mail.Subject = subject;
                mail.Body = body + (attachment.IsNotEmpty() ? Environment.NewLine + attachment : "");
                smtp.Send(mail);
            }
        }
    }
}

namespace PELBETOR.Common.Gas
{
    public static class CommonGas
    {
        /// <summary>
        /// Sends a file to the upload script at url (form: folder, file name, content in base64) and returns its reply.
        /// </summary>
        public static string UploadFileInFolderByUrl(string url, string folder, string pathFile)
        {
            using (var client = new WebClient())
            {
                var form = new System.Collections.Specialized.NameValueCollection
                {
                    { "folder", folder },
                    { "filename", Path.GetFileName(pathFile) },
                    { "content", Convert.ToBase64String(File.ReadAllBytes(pathFile)) }
                };
                return Encoding.UTF8.GetString(client.UploadValues(url, form));
            }
        }
    }
}
