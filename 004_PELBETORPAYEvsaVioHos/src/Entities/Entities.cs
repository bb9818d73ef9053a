/*
 * Holds the request and response records exchanged as XML, plus the helpers that turn them into
 * text and back. A REQUEST gets a fresh 12-digit TRANSACTIONID and a timestamp when it is built.
 * It is wrapped by MESSAGEREQUEST and serialized through Utils.XmlSerialize, which writes only the
 * properties named in a field list chosen by MTI. XML text can be read back into any of these
 * types with Utils.XmlDeserialize. RESPONSE's MTI and RESPONSECODE together index the description
 * table in CodeResponse, and TonghopBN is a separate flat record of patient amounts.
 */
using PELBETOR.Common;
using PELBETOR.Entity.current;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities
{
    /// <summary>
    /// Both constructors stamp REQUESTTIME with local time as yyyyMMddHHmmss, a 14-digit string
    /// ending in 140509 for 14:05:09. They also draw a new TRANSACTIONID, so every instance is a
    /// new transaction.
    /// </summary>
    [XmlRoot(ElementName = "REQUEST")]
    public class REQUEST
    {
        /// <summary>
        /// CURRENCY and PAYCHANNEL already have initializers, and this constructor sets the same
        /// values again. PROCESSINGCODE stays null unless it is set later.
        /// </summary>
        public REQUEST()
        {
            CURRENCY = "VND";
            PAYCHANNEL = "6014";
            REQUESTTIME = DateTime.Now.ToString("yyyyMMddHHmmss");
            TRANSACTIONID = gen_Digits(12);
        }

        public REQUEST(v_ProcessingCode v_ProcessingCode)
        {
            // Stores the argument's integer value as decimal text with no padding, so a value of 3
            // becomes "3".
            PROCESSINGCODE = ((int)v_ProcessingCode).ToString();

            REQUESTTIME = DateTime.Now.ToString("yyyyMMddHHmmss");
            TRANSACTIONID = gen_Digits(12);
            CURRENCY = "VND";
            PAYCHANNEL = "6014";
        }
        [XmlElement(ElementName = "MTI")]
        public string MTI { get; set; }
        [XmlElement(ElementName = "PROVIDERID")]
        public string PROVIDERID { get; set; }
        /// <summary>
        /// Fields defaulting to an empty string are written as empty elements rather than skipped,
        /// because XmlSerializer leaves out null strings but writes empty ones.
        /// </summary>
        [XmlElement(ElementName = "TRANSACTIONID")]
        public string TRANSACTIONID { get; set; } = "";
        [XmlElement(ElementName = "HOSPITALID")]
        public string HOSPITALID { get; set; }
        [XmlElement(ElementName = "PROCESSINGCODE")]
        public string PROCESSINGCODE { get; set; }
        [XmlElement(ElementName = "ACCTNAME")]
        public string ACCTNAME { get; set; } = "";
        [XmlElement(ElementName = "ACCTNO")]
        public string ACCTNO { get; set; } = "";
        [XmlElement(ElementName = "PAN")]
        public string PAN { get; set; }
        [XmlElement(ElementName = "ISSUEDATE")]
        public string ISSUEDATE { get; set; } = "";
        [XmlElement(ElementName = "IDENTIFYCARDNO")]
        public string IDENTIFYCARDNO { get; set; } = "";
        [XmlElement(ElementName = "PHONENUMBER")]
        public string PHONENUMBER { get; set; } = "";
        [XmlElement(ElementName = "BILLID")]
        public string BILLID { get; set; } = "";
        [XmlElement(ElementName = "PATIENTID")]
        public string PATIENTID { get; set; }
        /// <summary>
        /// Typed as a nullable decimal rather than text, so non-numeric content in this element
        /// makes deserialization fail.
        /// </summary>
        [XmlElement(ElementName = "SETTLEMENTAMOUNT")]
        public decimal? SETTLEMENTAMOUNT { get; set; }
        [XmlElement(ElementName = "CURRENCY")]
        public string CURRENCY { get; set; } = "VND";
        [XmlElement(ElementName = "PAYCHANNEL")]
        public string PAYCHANNEL { get; set; } = "6014";
        [XmlElement(ElementName = "REQUESTTIME")]
        public string REQUESTTIME { get; set; } = "";
        [XmlElement(ElementName = "CLIENTIP")]
        public string CLIENTIP { get; set; } = "";
        [XmlElement(ElementName = "ADDITION1")]
        public string ADDITION1 { get; set; } = "";
        [XmlElement(ElementName = "ADDITION2")]
        public string ADDITION2 { get; set; } = "";
        [XmlElement(ElementName = "ADDITION3")]
        public string ADDITION3 { get; set; } = "";
        [XmlElement(ElementName = "REFUNDTRANID")]
        public string REFUNDTRANID { get; set; } = "";

        /// <summary>
        /// Builds the digits 0-9 repeated length times, so length 3 gives 30 characters. It
        /// shuffles them by sorting on a new Guid per character and keeps the first length
        /// characters. Leading zeros can occur, so the result must stay a string. Length 0 returns
        /// an empty string, and a negative length makes StringBuilder.Insert throw.
        /// </summary>
        public string gen_Digits(int length)
        {
            var x = new StringBuilder().Insert(0, "0123456789", length).ToString().ToCharArray();
            return string.Join("", x.OrderBy(o => Guid.NewGuid()).Take(length));
        }
        /// <summary>
        /// MTI "1400" selects Field.RefundTrxFields, and every other value, null included, selects
        /// Field.ExecuteFields. Properties outside the chosen list are not written. The output
        /// carries no XML declaration, which MESSAGEREQUEST relies on when it wraps it.
        /// </summary>
        public string SerializeToXml()
        {
            if (MTI == "1400")
            {
                return Utils.XmlSerialize(this, Field.RefundTrxFields);
            }
            else
            {
                return Utils.XmlSerialize(this,Field.ExecuteFields);
            }

        }
    }

    /// <summary>
    /// Envelope for an outgoing REQUEST under a MESSAGE root. The parameterless constructor lets
    /// XmlSerializer create it when reading XML.
    /// </summary>
    [XmlRoot(ElementName = "MESSAGE")]
    public class MESSAGEREQUEST
    {
        public MESSAGEREQUEST()
        {

        }
        public MESSAGEREQUEST(REQUEST rEQUEST)
        {
            REQUEST = rEQUEST;
        }
     
        [XmlElement(ElementName = "REQUEST")]
        public REQUEST REQUEST { get; set; }
      
        /// <summary>
        /// Builds the envelope by joining strings around REQUEST.SerializeToXml, so the REQUEST
        /// field list still applies. A null REQUEST throws NullReferenceException.
        /// </summary>
        public string SerializeToXml()
        {
            return "<MESSAGE>" + REQUEST.SerializeToXml() +
"</MESSAGE>";
        }
    }






    /// <summary>
    /// Reply record sharing most REQUEST fields and adding response code, time, description and
    /// bank fields. No property has a default, so elements missing from the XML stay null.
    /// </summary>
    [XmlRoot(ElementName = "RESPONSE")]
    public class RESPONSE
    {
        [XmlElement(ElementName = "MTI")]
        public string MTI { get; set; }
        [XmlElement(ElementName = "TRANSACTIONID")]
        public string TRANSACTIONID { get; set; }
        [XmlElement(ElementName = "PROVIDERID")]
        public string PROVIDERID { get; set; }
        [XmlElement(ElementName = "HOSPITALID")]
        public string HOSPITALID { get; set; }
        [XmlElement(ElementName = "PROCESSINGCODE")]
        public string PROCESSINGCODE { get; set; }
        [XmlElement(ElementName = "ACCTNAME")]
        public string ACCTNAME { get; set; }
        [XmlElement(ElementName = "ACCTNO")]
        public string ACCTNO { get; set; }
        [XmlElement(ElementName = "PAN")]
        public string PAN { get; set; }
        [XmlElement(ElementName = "ISSUEDATE")]
        public string ISSUEDATE { get; set; }
        [XmlElement(ElementName = "IDENTIFYCARDNO")]
        public string IDENTIFYCARDNO { get; set; }
        [XmlElement(ElementName = "PHONENUMBER")]
        public string PHONENUMBER { get; set; }
        [XmlElement(ElementName = "BILLID")]
        public string BILLID { get; set; }
        [XmlElement(ElementName = "PATIENTID")]
        public string PATIENTID { get; set; }
        [XmlElement(ElementName = "SETTLEMENTAMOUNT")]
        public decimal? SETTLEMENTAMOUNT { get; set; }
        [XmlElement(ElementName = "CURRENCY")]
        public string CURRENCY { get; set; }
        [XmlElement(ElementName = "PAYCHANNEL")]
        public string PAYCHANNEL { get; set; }
        [XmlElement(ElementName = "REQUESTTIME")]
        public string REQUESTTIME { get; set; }
        [XmlElement(ElementName = "RESPONSECODE")]
        public string RESPONSECODE { get; set; }
        [XmlElement(ElementName = "RESPONSETIME")]
        public string RESPONSETIME { get; set; }
        [XmlElement(ElementName = "RESPONSEDESCRIPTION")]
        public string RESPONSEDESCRIPTION { get; set; }
        [XmlElement(ElementName = "BANK_TRX_ID")]
        public string BANK_TRX_ID { get; set; }
        [XmlElement(ElementName = "ADDITION1")]
        public string ADDITION1 { get; set; }
        [XmlElement(ElementName = "ADDITION2")]
        public string ADDITION2 { get; set; }
        [XmlElement(ElementName = "ADDITION3")]
        public string ADDITION3 { get; set; }
        [XmlElement(ElementName = "ADDINFO")]
        public string ADDINFO { get; set; }

        /// <summary>
        /// MTI 1910 with code 05 reads key 1910_05. Unknown pairs get CodeResponse's fallback
        /// message.
        /// </summary>
        public string GetDescriptionResponseCode()
        {
            return CodeResponse.GetDescriptionResponseCode(MTI, RESPONSECODE);
        }
        /// <summary>
        /// A null or empty REQUESTTIME yields null. Any other value must be exactly 14 digits in
        /// yyyyMMddHHmmss form, or ParseExact throws FormatException, and whitespace-only text is
        /// not treated as empty.
        /// </summary>
        public DateTime? getREQUESTTIME() {
            if ((REQUESTTIME??"") != "") return DateTime.ParseExact(REQUESTTIME, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            return null;
        }
    }



    /// <summary>
    /// Serialized directly by XmlSerializer with indentation. Unlike Utils.XmlSerialize, this keeps
    /// the XML declaration and the default namespace declarations.
    /// </summary>
    [XmlRoot(ElementName = "MESSAGE")]
    public class MESSAGERESPONSE
    {
        public string SerializeToXml()
        {
            var serializer = new XmlSerializer(typeof(MESSAGERESPONSE));
            using (var stringWriter = new StringWriter())
            {
                using (var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings() { Indent = true }))
                {
                    serializer.Serialize(writer, this);
                    return stringWriter.ToString();
                }
            }

        }

        [XmlElement(ElementName = "RESPONSE")]
        public RESPONSE RESPONSE { get; set; }
    }

    /// <summary>
    /// Static lookup of reply descriptions, keyed by MTI and response code joined with an
    /// underscore.
    /// </summary>
    public static class CodeResponse
    {


        /// <summary>
        /// Filled on the first read of DicResponseCode, and rebuilt whenever it is null or empty.
        /// </summary>
        private static Dictionary<string, string> fDicResponseCode = null;
        public static Dictionary<string, string> DicResponseCode
        {
            get
            {
                if (fDicResponseCode == null || fDicResponseCode.Count == 0)
                {
                    // The same code number carries different text under different MTIs, as 1910_03
                    // and 1110_03 show, so both parts of the key are needed.
                    fDicResponseCode = new Dictionary<string, string>
                        {
                            {"1910_00","Thành công [Giao  dịch  thành  công/  gắn  thẻ  với  mã  bệnh nhân thành công]"},
                            {"1910_01","Sai thông tin Merchant hoặc Provider"},
                            {"1910_02","Thẻ bị khóa"},
                            {"1910_03","Số tiền thanh toán không hợp lệ [ATM system return]"},
                            {"1910_04","Các thông tin khác về thẻ sai [VD: Định dạng số  thẻ truyền vào không hợp lệ, số tài khoản thẻ không hợp lệ,….]"},
                            {"1910_05","Tài khoản không đủ số dư thanh toán"},
                            {"1910_06","Số tiền thanh toán vượt hạn mức thanh toán"},
                            {"1910_07","Đã tồn tại giao dịch trùng với transactionid gửi đến hoặc transactionid không hợp lệ"},
                            {"1910_08","Số CMTND không đúng/không hợp lệ"},
                            {"1910_09","Số điện thoại không đúng/không hợp lệ"},
                            {"1910_11","UserId chưa được khai báo trên hệ thống xác thực của VietinBank"},
                            {"1910_12","UserId  đang  bị  KHÓA  trên  hệ  thống  xác thực của VietinBank"},
                            {"1910_13","Hệ thống không sinh được OTP gửi KH"},
                            {"1910_14","OTP bị hết thời hạn xác nhận, giao dịch bị Hủy bỏ"},
                            {"1910_15","Xác nhận sai quá x lần/trong y phút. Tạm khóa UserID trên hệ thống xác thực của VietinBank"},
                            {"1910_16","Xác nhận OTP bị sai, giao dịch bị Hủy bỏ"},
                            {"1910_21","Số tiền vượt quá hạn mức tối thiểu Nạp/lần giao dịch đối với UserID"},
                            {"1910_22","Số tiền vượt quá hạn mức tối đa Nạp/lần giao dịch đối với UserID"},
                            {"1910_23","Số tiền vượt quá hạn mức tối đa Nạp/ngày giao dịch đối với UserID"},
                            {"1910_24","Số tiền vượt quá hạn mức tối thiểu Rút/lần giao dịch đối với UserID"},
                            {"1910_25","Số tiền vượt quá hạn mức tối đa Rút/lần giao dịch đối với UserID"},
                            {"1910_26","Số tiền vượt quá hạn mức tối đa Rút/ngày giao dịch đối với UserID"},
                            {"1910_80","Thẻ đã được gắn với mã bệnh nhân khác"},
                            {"1910_81","Mã bệnh nhân chưa được gắn với số thẻ"},
                            {"1910_82","Gắn thẻ với mã bệnh nhân không thành công"},
                            {"1910_95","Xác thực không thành công"},
                            {"1910_96","Lỗi khác [Lỗi  mặc  định  trả về khi không thực  thi  được hàm xác thực thẻ]"},
                            {"1910_99","Sai thông tin cấu hình"},
                            {"1110_00","Giao dịch đã thanh toán thành công"},
                            {"1110_01","Giao dịch chưa thanh toán thành công"},
                            {"1110_03","Không tìm thấy giao dịch này phía ngân hàng"},
                            {"1410_00","Giao dịch đã refund  thành công"},
                            {"1410_01","Giao dịch chưa refund  thành công"},
                            {"1410_03","Không tìm thấy giao dịch này phía ngân hàng"},
                            {"1510_00","Giao dịch đã thanh toán thành công"},
                            {"1510_01","Giao dịch chưa thanh toán thành công"},
                            {"1510_03","Không tìm thấy giao dịch này phía ngân hàng"},
                            {"2110_00","Thành công"},
                            {"2110_01","Giao dịch đã được thanh toán trước đó"},
                            {"2110_02","Giao dịch không hợp lệ"},
                            {"2110_03","Giao dịch không tìm thấy"},
                            {"2110_04","Số tiền không hợp lệ"},
                            {"2110_05","Giao dịch đã hết hạn thanh toán."},
                            {"1310_00","Thành công [Thành công]"},
                            {"1310_01","Đơn hàng bị hủy bởi khách hàng [Đơn hàng bị hủy bởi khách hàng]"},
                            {"1310_02","Đơn hàng quá thời hạn thanh toán [Đơn hàng quá thời hạn thanh toán]"},
                            {"1310_99","Lỗi hệ thống [Lỗi hệ thống]"}
                       };
                }
                return fDicResponseCode;

            }
        }
        /// <summary>
        /// A missing key returns a message that embeds both raw values. This includes keys built
        /// from null parts, since null concatenates as empty and gives, for example, "1910_".
        /// </summary>
        public static string GetDescriptionResponseCode(string mti, string code)
        {
            var key = mti + "_" + code;
            if (DicResponseCode.ContainsKey(key)) return DicResponseCode[key];
            return "Chưa có mô tả lỗi đối với trường hợp [mti="+mti+",code="+ code + "]";


        }

    }



    /// <summary>
    /// Has the same shape as MESSAGERESPONSE but no XmlRoot attribute, so XmlSerializer names the
    /// root after the class, which is also MESSAGE.
    /// </summary>
    public class MESSAGE
    {
        public string SerializeToXml()
        {
            var serializer = new XmlSerializer(typeof(MESSAGE));
            using (var stringWriter = new StringWriter())
            {
                using (var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings() { Indent = true }))
                {
                    serializer.Serialize(writer, this);
                    return stringWriter.ToString();
                }
            }

        }

        [XmlElement(ElementName = "RESPONSE")]
        public RESPONSE RESPONSE { get; set; }
    }


    /// <summary>
    /// Flat record of patient details, a PAN, a date and five nullable amount columns. Nothing here
    /// computes the amounts.
    /// </summary>
    public class TonghopBN
    {
        public TonghopBN()
        {

        }
        /// <summary>
        /// hotenbn is holot, a space, then ten. A null argument leaves name, address and birth date
        /// null, and patientid and pan are never filled here.
        /// </summary>
        public TonghopBN(dmbenhnhan dmbenhnhan)
        {
            if (dmbenhnhan != null)
            {
                hotenbn = dmbenhnhan.holot + " " + dmbenhnhan.ten;
                diachibn = dmbenhnhan.diachi;
                ngaysinhbn = dmbenhnhan.ngaysinh;
            }
        }

        public String patientid { get; set; }
        public String hotenbn { get; set; }
        public String diachibn { get; set; }
        public DateTime? ngaysinhbn { get; set; }
        public String pan { get; set; }
        public DateTime? ngay { get; set; }
        /// <summary>
        /// Computed on every read from ngay through the toDateTime and toStringChuan extensions. It
        /// has no setter.
        /// </summary>
        public String groupngay
        {
            get
            {
                return ngay.toDateTime().toStringChuan();
            }
        }
        public decimal? settlementamount_naptien { get; set; }
        public decimal? settlementamount_thanhtoan_vp { get; set; }
        public decimal? settlementamount_thanhtoan_nt { get; set; }
        public decimal? settlementamount_thanhtoan { get; set; }
        public decimal? settlementamount_huythanhtoan { get; set; }
    }



    public static class Utils
    {
        /// <summary>
        /// Keyed by type name plus the comma-joined field list. List order is part of the key, so
        /// [MTI, PAN] and [PAN, MTI] build separate serializers, and every access is under a lock
        /// on this dictionary.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> fSerializerCache = new Dictionary<string, XmlSerializer>();
        /// <summary>
        /// Marks every public property of T as ignored unless its name is in serializeFields, using
        /// an exact, case-sensitive match. Names in the list that match no property have no effect.
        /// Each override replaces that property's own Xml attributes, so a kept property is written
        /// under its property name, which in these classes equals its XmlElement name. Returns null
        /// when T has no public properties.
        /// </summary>
        private static XmlAttributeOverrides createXmlAttributeOverrides<T>(T entity, List<string> serializeFields)
        {
            //Tạo PropertyInfo
            var properties = typeof(T).GetProperties();
            if (properties != null && properties.Length > 0)
            {
                // Tạo mới XmlAttributeOverrides
                var xmlOver = new XmlAttributeOverrides();

                foreach (var prop in properties)
                {
                    // TH Giá trị field trong serializeFields thì lấy bình thường
                    // Ngược lại, nếu không có trong serializeFields thì set XmlIgnore (bỏ qua không Serialize) giá trị đó
                    XmlAttributes attribs = null;
                    if (serializeFields.Contains(prop.Name))
                        attribs = new XmlAttributes { XmlIgnore = false };
                    else
                        attribs = new XmlAttributes { XmlIgnore = true };
                    xmlOver.Add(prop.ReflectedType, prop.Name, attribs);
                }
                return xmlOver;
            }
            
            return null;
        }

        /// <summary>
        /// Writes entity without an XML declaration or xmlns attributes. A null or empty
        /// serializeFields writes every property. Otherwise only the named ones are written, so
        /// ["MTI","PAN"] yields a root with just MTI and PAN elements when both are non-null.
        /// </summary>
        public static string XmlSerialize<T>(T entity, List<string> serializeFields = null) where T : class
        {
            var settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;


            XmlAttributeOverrides xmlOverride = null;
            if (serializeFields != null && serializeFields.Count > 0)
            {
                xmlOverride = createXmlAttributeOverrides(entity, serializeFields);
            }
            XmlSerializer xsSubmit = null;
            // A new XmlSerializer built with overrides is not cached by the framework, so
            // serializers with a field list are kept here per type and field list.
            if (xmlOverride == null) xsSubmit = new XmlSerializer(typeof(T));
            else
            {
                var cacheKey = typeof(T).AssemblyQualifiedName + "|" + string.Join(",", serializeFields);
                lock (fSerializerCache)
                {
                    if (!fSerializerCache.TryGetValue(cacheKey, out xsSubmit))
                    {
                        xsSubmit = new XmlSerializer(typeof(T), xmlOverride);
                        fSerializerCache[cacheKey] = xsSubmit;
                    }
                }
            }
            using (var sww = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sww, settings))
                {
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to an empty namespace stops XmlSerializer from
                    // adding its default xsi and xsd declarations to the root.
                    namespaces.Add(String.Empty, String.Empty);
                    xsSubmit.Serialize(writer, entity, namespaces);
                    var xml = sww.ToString();
                    return xml;
                }
            }
        }

        /// <summary>
        /// DTD processing is prohibited and no resolver is set, so a document containing a DOCTYPE
        /// is rejected. The root element must match T's root name, such as MESSAGE for the envelope
        /// types, or Deserialize throws InvalidOperationException. A null xml throws from the
        /// StringReader constructor.
        /// </summary>
        public static T XmlDeserialize<T>(string xml) where T : class
        {

            using (StringReader sr = new StringReader(xml))
            {
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(sr, readerSettings))
                {
                    XmlSerializer xsSubmit = new XmlSerializer(typeof(T));
                    return (T)xsSubmit.Deserialize(reader);
                }
            }
        }


        /// <summary>
        /// Hashes the ASCII bytes of input and returns 32 uppercase hex characters. Non-ASCII
        /// characters become '?' before hashing, so different non-ASCII strings can give the same
        /// hash, and a null input throws.
        /// </summary>
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Same shuffled-digit generator as REQUEST.gen_Digits, usable without a REQUEST instance.
        /// </summary>
        public static string gen_Digits(int length)
        {
            var x = new StringBuilder().Insert(0, "0123456789", length).ToString().ToCharArray();
            return string.Join("", x.OrderBy(o => Guid.NewGuid()).Take(length));
        }
    }
}
