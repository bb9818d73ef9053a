/*
 * Builds reconciliation file lines: DoiSoat turns one exchanges row into a pipe-separated detail
 * line ending in a checksum, and DoiSoatRowFooter builds the closing line with the row count. Both
 * checksums come from CreateMD5 over the line's fields run together with a private key appended,
 * so the field order in GetFieldsChecksum decides the detail checksum. Each GetContentRow stores
 * the checksum it computes in Checksumofrow or ChecksumofFile before returning the line.
 */
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.PAY.EvsaVio.Hos.PgTables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities
{
    public class DoiSoat
    {
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = MD5.Create())
            {
                // Encoding.ASCII turns each non-ASCII character into '?', so accented text is
                // hashed as question marks.
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // X2 yields two upper-case hex digits per byte, giving a 32-character result
                    // for the 16-byte hash.
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }

        }
        public DoiSoat(string merchentId)
        {
            InitDoiSoat();
            MerchentId = merchentId;
        }
        public DoiSoat(exchanges exchange, string merchentId)
        {
            InitDoiSoat();
            CardNumber = exchange.pan;
            Amount = Convert.ToDecimal(exchange.settlementamount);
            // A null ngay converts to DateTime.MinValue, and a non-empty requesttime replaces this
            // value below.
            Tran_date = Convert.ToDateTime(exchange.ngay);

            // requesttime must match the pattern yyyyMMddHHmmss exactly; any other form makes
            // ParseExact throw a FormatException.
            if (!string.IsNullOrEmpty(exchange.requesttime))
            {
                // Chuyển chuỗi thành DateTime
                Tran_date = DateTime.ParseExact(exchange.requesttime, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
            }
            BankTranSeq = exchange.bank_trx_id??"";
            Tran_id = exchange.transactionid;
            Refund_Id = exchange.refundtransactionid ?? "";
            MerchentId = merchentId;
        }
        public void InitDoiSoat()
        {
            RecordType = "002";
            RcReconcile = "00";
            CurrencyCode = "VND";
        }
        public decimal Amount { get; set; } = 0;
        public DateTime Tran_date { get; set; }
        public string RecordType { get; set; } = "002";
        public string RcReconcile { get; set; } = "00";
        public string CardNumber { get; set; } = "";
        public string CurrencyCode { get; set; } = "VND";
        public string BankTranSeq { get; set; } = "";
        public string Tran_id { get; set; } = "";
        public string Refund_Id { get; set; } = "";
        public string MerchentId { get; set; } = "";
        public string Checksumofrow { get; set; } = "";
        public List<string> GetFieldsChecksum( string merchentId)
        {
            MerchentId = merchentId;
            #region - Gán giá trị
            // With '.' as the decimal separator, 1500 formats as "1500" and gets ".00" appended,
            // 1500.5 stays "1500.5", and zero formats as an empty string and then becomes ".00".
            string sAmount = Amount.ToString("###.##");
            if (!sAmount.Contains(".")) sAmount += ".00";
            #endregion
            List<string> rs = new List<string>();
            // When a refund id is present it comes before Tran_id; otherwise Tran_id comes first
            // and the empty Refund_Id follows it, which also changes the checksum input.
            if ((Refund_Id ?? "") != "")
            {
                rs = new List<string>() { RecordType, RcReconcile, CardNumber, CurrencyCode, sAmount, Tran_date.ToString("dd/MM/yyyy HH:mm:ss"), BankTranSeq, Refund_Id, Tran_id, MerchentId };
            }
            else
            {
                rs = new List<string>() { RecordType, RcReconcile, CardNumber, CurrencyCode, sAmount, Tran_date.ToString("dd/MM/yyyy HH:mm:ss"), BankTranSeq, Tran_id, Refund_Id, MerchentId };
            }
            return rs;
        }
        public string GetContentRow(string privateKey, string merchentId)
        {
            string str1 = string.Join("", GetFieldsChecksum(merchentId));
            // The fields are joined with no separator for hashing, but with '|' in the returned
            // line.
            Checksumofrow = CreateMD5(str1 + privateKey);
            return string.Join("|", GetFieldsChecksum(merchentId).ToArray()) +"|" + Checksumofrow;
        }
    }

    public class DoiSoatRowFooter
    {
        public string Row_Footer { get; set; } = "009";
        public DateTime Create_date { get; set; } = DateTime.Now;
        public string User_Name { get; set; } = "";
        public string ChecksumofFile { get; set; } = "";
        public DoiSoatRowFooter()
        {
            InitDoiSoatRowFooter();
        }
        public void InitDoiSoatRowFooter()
        {
            Row_Footer = "009";
            Create_date = DateTime.Now;
        }

        /// <summary>
        /// The setter discards its value, so this text always follows Create_date, which is fixed
        /// when the footer is constructed.
        /// </summary>
        public string Create_dateString { get { return Create_date.ToString("dd/MM/yyyy HH:mm:ss"); } set { } }
        public long Total_Row_Export { get; set; }
        public string GetContentRow(string privateKey)
        {
            // Total_Row_Export is concatenated in its default number text, so a count of 120 adds
            // "120" between the user name and the date.
            ChecksumofFile = DoiSoat.CreateMD5(User_Name  + Total_Row_Export +  Create_dateString + privateKey);
            return string.Join("|", Row_Footer, Create_dateString, Total_Row_Export, User_Name, ChecksumofFile);
        }
    }
}
