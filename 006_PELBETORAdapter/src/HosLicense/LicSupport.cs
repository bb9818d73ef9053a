/*
 * Checks whether this installation holds a valid license and exposes licensed organisation details
 * (names, address, phone, fax, email, website, tax number, connection count, end date) stored
 * encrypted in a PostgreSQL table in schema current. Table, column and row-key names are
 * themselves derived by encrypting fixed plain names, so the stored rows can only be found through
 * the same Encode/EncodeV2 calls and key. UpdateLICENSE and CheckLICENSE take an encrypted license
 * string, split it into fields and check its issue date and code against current.system. The
 * bLICENSED getter compares the stored rows with that system data, two code lists and the build
 * date on every call. Public getters return the decrypted values only while that check passes.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace PELBETOR.Adapter.HosLicense
{
    public static class LicSupport
    {
        /// <summary>
        /// Cache of tents to giatri pairs from current.system, filled by htThamSo and refilled
        /// whenever it is null or empty.
        /// </summary>
        private static Hashtable _htThamSo;
        /// <summary>
        /// Cache of every row of the license table, filled by dtLic; the row lookups and existence
        /// checks all read through it.
        /// </summary>
        private static DataTable _dtLic;

        private static DataSet _dsLic = null;
        /// <summary>
        /// Lazily builds an in-memory DataSet named "license" holding one table of 21 string
        /// columns; the setter can replace it, and a null value makes the next get rebuild the
        /// default shape.
        /// </summary>
        private static DataSet dsLic
        {
            get
            {
                if (_dsLic == null)
                {
                    _dsLic = new DataSet("license");

                    DataTable dt = new DataTable();
                    dt.TableName = "license";
                    dt.Columns.Add("mats", typeof(string));
                    dt.Columns.Add("tents", typeof(string));
                    dt.Columns.Add("giatri", typeof(string));
                    dt.Columns.Add("diengiai", typeof(string));
                    dt.Columns.Add("ngaybd", typeof(string));
                    dt.Columns.Add("ngaykt", typeof(string));
                    dt.Columns.Add("loai", typeof(string));
                    dt.Columns.Add("stt", typeof(string));
                    dt.Columns.Add("mabvbh", typeof(string));
                    dt.Columns.Add("tenbv", typeof(string));
                    dt.Columns.Add("diachi", typeof(string));
                    dt.Columns.Add("dienthoai", typeof(string));
                    dt.Columns.Add("daidien", typeof(string));
                    dt.Columns.Add("dienthoaidd", typeof(string));
                    dt.Columns.Add("slketnoi", typeof(string));
                    dt.Columns.Add("sofax", typeof(string));
                    dt.Columns.Add("masyt", typeof(string));
                    dt.Columns.Add("tensyt", typeof(string));
                    dt.Columns.Add("email", typeof(string));
                    dt.Columns.Add("website", typeof(string));
                    dt.Columns.Add("msthue", typeof(string));

                    _dsLic.Tables.Add(dt);
                }
                return _dsLic;
            }
            set { _dsLic = value; }
        }

        /// <summary>
        /// Passphrase for Encode and Decode: its UTF-8 bytes are hashed with MD5 to form the
        /// TripleDES key, so changing it changes every derived table, column and row-key name and
        /// makes all stored values undecryptable.
        /// </summary>
        private static string KEY_CRYPT = "KEY_CRYPT_PLACEHOLDER";

        private static string _TABLE_LICENSE = "license";
        /// <summary>
        /// Physical table name: the plain name encrypted, then reduced to ASCII letters, '.' and
        /// '_'. Because Encode is deterministic the same name comes back on every call, which is
        /// what lets later queries find the table that CreateStructureLICENSE made.
        /// </summary>
        private static string TABLE_LICENSE
        {
            get
            {
              
                return EncodeV2(_TABLE_LICENSE);
            }
        }

        private static string _COL_MATS = "mats";
        /// <summary>
        /// Each COL_* property works like TABLE_LICENSE: the real column name is the filtered
        /// ciphertext of the plain name, recomputed on every access.
        /// </summary>
        private static string COL_MATS
        {
            get
            {
               
                return EncodeV2(_COL_MATS);
            }
        }

        private static string _COL_TENTS = "tents";
        private static string COL_TENTS
        {
            get
            {
                return EncodeV2(_COL_TENTS); ;
            }
        }

        private static string _COL_GIATRI = "giatri";
        private static string COL_GIATRI
        {
            get
            {
             
                return EncodeV2(_COL_GIATRI);
            }
        }

        private static string _COL_DIENGIAI = "diengiai";
        private static string COL_DIENGIAI
        {
            get
            {
               
                return EncodeV2(_COL_DIENGIAI);
            }
        }

        private static string _COL_NGAYBD = "ngaybd";
        private static string COL_NGAYBD
        {
            get
            {
               
                return EncodeV2(_COL_NGAYBD);
            }
        }

        private static string _COL_NGAYKT = "ngaykt";
        private static string COL_NGAYKT
        {
            get
            {
              
                return EncodeV2(_COL_NGAYKT);
            }
        }

        private static string _COL_LOAI = "loai";
        private static string COL_LOAI
        {
            get
            {
               
                return EncodeV2(_COL_LOAI);
            }
        }

        private static string _COL_MABVBH = "mabvbh";
        private static string COL_MABVBH
        {
            get
            {
             
                return EncodeV2(_COL_MABVBH);
            }
        }

        private static string _COL_TENBV = "tenbv";
        private static string COL_TENBV
        {
            get
            {
             
                return EncodeV2(_COL_TENBV);
            }
        }

        private static string _COL_DIACHI = "diachi";
        private static string COL_DIACHI
        {
            get
            {
             
                return EncodeV2(_COL_DIACHI);
            }
        }

        private static string _COL_DIENTHOAI = "dienthoai";
        private static string COL_DIENTHOAI
        {
            get
            {
               
                return EncodeV2(_COL_DIENTHOAI);
            }
        }
        private static string _COL_DAIDIEN = "daidien";
        private static string COL_DAIDIEN
        {
            get
            {
            
                return EncodeV2(_COL_DAIDIEN);
            }
        }
        private static string _COL_DIENTHOAIDD = "dienthoaidd";
        private static string COL_DIENTHOAIDD
        {
            get
            {
               
                return EncodeV2(_COL_DIENTHOAIDD);
            }
        }
        
        private static string _LIC_MATS = "licensed";
        /// <summary>
        /// Each LIC_* property except LIC_LICENSED returns the full Base64 ciphertext of a plain
        /// key; these values are what InsertINITLICENSE writes into the mats and tents columns and
        /// what the lookups search tents for.
        /// </summary>
        private static string LIC_MATS
        {
            get
            {
               
                return Encode(_LIC_MATS);
            }
        }   
             
        private static string _LIC_COUNT = "count";
        private static string LIC_COUNT
        {
            get
            {
               
                return Encode(_LIC_COUNT);
            }
        }

        private static string _LIC_LICENSED = "havelicensed";
        /// <summary>
        /// Returned unencrypted because bLICENSED encrypts it together with the decoded code,
        /// "havelicensed&lt;.&gt;" plus the code, before comparing with the stored giatri.
        /// </summary>
        private static string LIC_LICENSED
        {
            get
            {
                return _LIC_LICENSED  ;
            }
        }

        private static string _LIC_MASYT = "masyt";
        private static string LIC_MASYT
        {
            get
            {
               
                return Encode(_LIC_MASYT);
            }
        }

        private static string _LIC_TENSYT = "tensyt";
        private static string LIC_TENSYT
        {
            get
            {
               
                return Encode(_LIC_TENSYT);
            }
        }

        private static string _LIC_TENBV = "tenbv";
        private static string LIC_TENBV
        {
            get
            {
               
                return Encode(_LIC_TENBV);
            }
        }

        private static string _LIC_DIACHI = "diachi";
        private static string LIC_DIACHI
        {
            get
            {
               
                return Encode(_LIC_DIACHI);
            }
        }

        private static string _LIC_DIENTHOAI = "dienthoai";
        private static string LIC_DIENTHOAI
        {
            get
            {
              
                return Encode(_LIC_DIENTHOAI);
            }
        }

        private static string _LIC_SOFAX = "sofax";
        private static string LIC_SOFAX
        {
            get
            {
               
                return Encode(_LIC_SOFAX);
            }
        }

        private static string _LIC_EMAIL = "email";
        private static string LIC_EMAIL
        {
            get
            {
               
                return Encode(_LIC_EMAIL);
            }
        }

        private static string _LIC_WEBSITE = "website";
        private static string LIC_WEBSITE
        {
            get
            {
               
                return Encode(_LIC_WEBSITE);
            }
        }

        private static string _LIC_MSTHUE = "msthue";
        private static string LIC_MSTHUE
        {
            get
            {
               
                return Encode(_LIC_MSTHUE);
            }
        }

        private static string _LIC_NGAYKT = "ngaykt";
        private static string LIC_NGAYKT
        {
            get
            {
               
                return Encode(_LIC_NGAYKT);
            }
        }

        /// <summary>
        /// When true, bLICENSED returns true at once and each public getter reads its value in
        /// plain text from current.system instead of the license table; SLKetNoi returns -1 in that
        /// case.
        /// </summary>
        public static bool bNOTCHECK_LICENSED = false;//Dùng để test nên cho bỏ qua ktra licensed

        #region Detail System-Information

        /// <summary>
        /// Loads current.system once per non-empty result; if a tents value occurs more than once,
        /// the first row read wins because later duplicates are skipped.
        /// </summary>
        private static Hashtable htThamSo
        {
            get
            {
                // An empty table counts as not loaded, so each access queries again until
                // current.system returns at least one row.
                if (_htThamSo == null || _htThamSo.Count == 0)
                {
                    _htThamSo = new Hashtable();

                    DataTable dt = CmdPgSQL.GetDataTable("SELECT tents, giatri FROM current.system");

                    try
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (!_htThamSo.ContainsKey(ConvertToString(dt.Rows[i]["tents"])))
                                {
                                    _htThamSo.Add(ConvertToString(dt.Rows[i]["tents"]), ConvertToString(dt.Rows[i]["giatri"]));
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
                return _htThamSo;
            }
        }

        /// <summary>
        /// Fixed marker text that the public getters return in place of a value when the license
        /// check fails.
        /// </summary>
        private static string NotLiecnsed = "***PHIÊN BẢN KHÔNG HỖ TRỢ***";

        /// <summary>
        /// Recomputed on every access, with no caching: each step below must pass in order, and any
        /// failing step returns false. Parsing the end date throws if the stored value is not a
        /// day/month/year text separated by '/'.
        /// </summary>
        private static bool bLICENSED
        {
            get
            {
                // Bypass flag short-circuits all database reads.
                if (bNOTCHECK_LICENSED) return true;

                bool result = false;

                // The table and both the licensed and count rows must exist before any value is
                // read; without them the later lookups would return empty strings.
                if (!ExistsTABLE) return false;
                if (!ExistsTenTS(LIC_MATS)) return false;
                if (!ExistsTenTS(LIC_COUNT)) return false;

                // Stored giatri must be the exact ciphertext of "havelicensed<.>" plus the decoded
                // mabvbh of the same row, which UpdateLICENSE produces when license field 0 has
                // that form.
                if (GiaTriTS(LIC_MATS) != Encode(LIC_LICENSED + "<.>" + Decode(MaBVBHTS(LIC_MATS))))
                {
                    return false;
                }
                else if (NgayKTTS(LIC_MATS) == "")
                {
                    return false;
                }

                // Takes the text before the first '&' in the decoded ngaykt column; the variable
                // name says start date, but the value comes from the ngaykt column.
                string sNgayBD = Decode(NgayKTTS(LIC_MATS)).Split('&')[0];
                // Parts are read as day/month/year: index 2 is the year, 1 the month and 0 the
                // day, so "05/03/…" gives day 5 of month 3.
                var dNgayBD = new DateTime(Convert.ToInt32(sNgayBD.Split('/')[2]),
                                        Convert.ToInt32(sNgayBD.Split('/')[1]),
                                        Convert.ToInt32(sNgayBD.Split('/')[0]));

                // The code in the license row must equal the mabvbh value in current.system, tying
                // the license to this database's configuration.
                if (Decode(MaBVBHTS(LIC_MATS)) != ConvertToString(htThamSo["mabvbh"]))
                {
                    return false;
                }

                // The code must also appear in the MaBVBH list; this is a substring test on the
                // whole list string.
                if (!MaBVBH.Contains(Decode(MaBVBHTS(LIC_MATS))))
                {
                    return false;
                }

                // Codes in MaBVBH_ByHopDong are matched with the separators on both sides, and
                // once the database date is past the parsed date they fail at once, whatever the
                // build date.
                if (MaBVBH_ByHopDong.Contains("._." + ConvertToString(htThamSo["mabvbh"]) + "._.") && DateSYS() > dNgayBD)
                {
                    return false;
                }

                // For the rest, the license holds while the database date is on or before the
                // parsed date, or after it when the running build's date is not later than that
                // date; so a build made within the period keeps working after it ends.
                if (GiaTriTS(LIC_MATS) == Encode(LIC_LICENSED + "<.>" + Decode(MaBVBHTS(LIC_MATS)))
                    && (
                        DateSYS() <= dNgayBD || (DateSYS() >= dNgayBD && DateBuildApp <= dNgayBD) )
                  )
                {
                    result = true;
                }

                return result;
            }
        }

        /// <summary>
        /// Rows are read with SELECT * under the encrypted table name; once rows are loaded they
        /// stay cached and nothing in this class clears _dtLic, so later database writes are not
        /// reread while it holds rows.
        /// </summary>
        private static DataTable dtLic
        {
            get
            {
                if ((_dtLic == null || _dtLic.Rows.Count == 0))
                {
                    string sSQL = " SELECT * FROM current." + TABLE_LICENSE + "";
                    _dtLic = CmdPgSQL.GetDataTable(sSQL);
                }                
                return _dtLic;
            }
        }

        /// <summary>
        /// Each detail getter follows this pattern: the bypass flag reads plain current.system, a
        /// passing license decrypts the stored giatri once into its backing field, and a failing
        /// license returns the marker text.
        /// </summary>
        public static string MaSYT
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["masyt"]);
                if (bLICENSED)
                {
                    // Caching happens only when the decrypted text is non-empty, so an empty or
                    // undecodable stored value is decrypted again on each call; the license check
                    // itself still runs every time.
                    if (_MaSYT == "") _MaSYT = Decode(GiaTriTS(LIC_MASYT));
                    return _MaSYT;
                }
                else return NotLiecnsed;
            }
        }

        /// <summary>
        /// Backing cache for MaSYT; empty means not yet decrypted.
        /// </summary>
        private static string _MaSYT = "";
        public static string TenSYT
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["tensyt"]);
                if (bLICENSED)
                {
                    if (_TenSYT == "") _TenSYT = Decode(GiaTriTS(LIC_TENSYT));
                    return _TenSYT;
                }
                else return NotLiecnsed;
            }
        }
        private static string _TenSYT = "";

        public static string TenBV
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["tenbv"]);
                if (bLICENSED)
                {
                    if (_TenBV == "") _TenBV = Decode(GiaTriTS(LIC_TENBV));
                    return _TenBV;
                }
                else return NotLiecnsed;
            }
        }
        private static string _TenBV = "";

        public static string DiaChi
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["diachi"]);
                if (bLICENSED)
                {
                    if (_DiaChi == "") _DiaChi = Decode(GiaTriTS(LIC_DIACHI));
                    return _DiaChi;
                }
                else return NotLiecnsed;
            }
        }
        private static string _DiaChi = "";

        public static string DienThoai
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["dienthoai"]);
                if (bLICENSED)
                {
                    if (_DienThoai == "") _DienThoai = Decode(GiaTriTS(LIC_DIENTHOAI));
                    return _DienThoai;
                }
                else return NotLiecnsed;
            }
        }
        private static string _DienThoai = "";

        public static string SoFax
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["sofax"]);
                if (bLICENSED)
                {
                    if (_SoFax == "") _SoFax = Decode(GiaTriTS(LIC_SOFAX));
                    return _SoFax;
                }
                else return NotLiecnsed;
            }
        }
        private static string _SoFax = "";

        public static string Email
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["email"]);
                if (bLICENSED)
                {
                    if (_Email == "") _Email = Decode(GiaTriTS(LIC_EMAIL));
                    return _Email;
                }
                else return NotLiecnsed;
            }
        }
        private static string _Email = "";

        public static string Website
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["website"]);
                if (bLICENSED)
                {
                    if (_Website == "") _Website = Decode(GiaTriTS(LIC_WEBSITE));
                    return _Website;
                }
                else return NotLiecnsed;
            }
        }
        private static string _Website = "";

        public static string MSThue
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["msthue"]);
                if (bLICENSED)
                {
                    if (_MSThue == "") _MSThue = Decode(GiaTriTS(LIC_MSTHUE));
                    return _MSThue;
                }
                else return NotLiecnsed;
            }
        }
        private static string _MSThue = "";

        /// <summary>
        /// Returns -1 when bypassed or unlicensed; otherwise the count row's giatri is converted as
        /// stored, without Decode, and an empty value leaves the result at 0.
        /// </summary>
        public static decimal SLKetNoi
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return Decimal.MinusOne;
                if (!bLICENSED) return Decimal.MinusOne;
                decimal result = new decimal();
                try
                {
                    // Convert.ToDecimal throws FormatException for text that is not a number; the
                    // catch only rethrows it unchanged.
                    if (GiaTriTS(LIC_COUNT) != "") result = Convert.ToDecimal(GiaTriTS(LIC_COUNT));
                }
                catch (Exception)
                {
                    throw;
                }
                return result;
            }
        }

        /// <summary>
        /// End date text as stored, the part before '&amp;', or from current.system when bypassed;
        /// not parsed here.
        /// </summary>
        public static string NgayKT
        {
            get
            {
                if (LicSupport.bNOTCHECK_LICENSED) return ConvertToString(htThamSo["ngaykt"]);
                if (bLICENSED)
                {
                    // Same split as bLICENSED, so this text is exactly the date that check
                    // compares against.
                    if (_NgayKT == "") _NgayKT = Decode(NgayKTTS(LIC_MATS)).Split('&')[0];
                    return _NgayKT;
                }
                else return NotLiecnsed;
            }
        }
        private static string _NgayKT = "";

        /// <summary>
        /// Copies the licensed details into the login's hosbc; each property read runs the full
        /// license check again, so this call performs up to eight checks and their database
        /// lookups.
        /// </summary>
        public static void setHosBC(ref PELBETOR.Entity.Common.ELogin login)
        {
            // IsNull is an extension from the imported namespaces; a missing timeBC is replaced
            // with a new instance before hosbc is filled.
            if (login.timeBC.IsNull()) login.timeBC = new Entity.Common.ETimeBC();
            login.hosbc.tensyt = TenSYT;
            login.hosbc.tenbv = TenBV;
            login.hosbc.diachi = DiaChi;
            login.hosbc.dienthoai = DienThoai;
            login.hosbc.email = Email;
            login.hosbc.website = Website;
            login.hosbc.sofax = SoFax;
            login.hosbc.msthue = MSThue;
        }

        #endregion

        #region Security

        private static string m_VersionApp = "";
        /// <summary>
        /// Build date of the running executable as dd/MM/yyyy text, computed once and cached in
        /// m_VersionApp.
        /// </summary>
        public static string VersionApp
        {
            get
            {
                if (m_VersionApp == "")
                {
                    // Under a debugger today's date is used, so DateBuildApp equals the current
                    // day while debugging.
                    if (Debugger.IsAttached)
                    {
                        m_VersionApp = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Otherwise the date is packed into the file version: the minor part gives
                        // the last two digits of the year after "20", and the build part, padded
                        // to four digits, gives month then day.
                        FileVersionInfo versionInfo = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo;
                        string yyyy = "20" + versionInfo.FileMinorPart.ToString().PadLeft(2, '0');
                        // Example: build part 315 pads to "0315", giving month "03" and day "15";
                        // a build part over 9999 would yield more than four digits and only its
                        // first four would be used.
                        string mm = versionInfo.FileBuildPart.ToString().PadLeft(4, '0').Substring(0, 2);
                        string dd = versionInfo.FileBuildPart.ToString().PadLeft(4, '0').Substring(2, 2);
                        m_VersionApp = dd + "/" + mm + "/" + yyyy;
                    }
                }
                return m_VersionApp;
            }
        }
        private static DateTime m_DateBuildApp = DateTime.MaxValue;
        /// <summary>
        /// Parses VersionApp with the same format; DateTime.MaxValue is the "not yet parsed"
        /// marker, and ParseExact throws if the version parts produce an impossible date.
        /// </summary>
        public static DateTime DateBuildApp
        {
            get
            {
                if (m_DateBuildApp == DateTime.MaxValue)
                {
                    m_DateBuildApp = DateTime.ParseExact(VersionApp, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                }
                return m_DateBuildApp;
            }
        }

        /// <summary>
        /// Giải mã Decrypt
        /// </summary>
        /// <param name="toDecrypt"></param>
        /// <returns></returns>
        private static string Decode(string toDecrypt)
        {
            // Empty input returns empty, and input that is not valid Base64 also returns empty; a
            // decryption or padding failure after that is not caught and throws.
            if (toDecrypt == "") return "";
            string key = KEY_CRYPT;

            byte[] keyArray;
            byte[] toEncryptArray;

            try
            {
                toEncryptArray = Convert.FromBase64String(toDecrypt);
            }
            catch
            {
                return "";
            }

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, which TripleDES accepts as a two-part key; Encode derives it
            // the same way, so both sides agree only while KEY_CRYPT is unchanged.
            keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            // ECB with no IV makes the result depend only on key and text, which the name lookups
            // and the equality test in bLICENSED rely on.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            // The whole buffer is decrypted in one call and PKCS7 padding is stripped before the
            // bytes are read as UTF-8.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Mã hóa chuỗi Encrypt
        /// </summary>
        /// <param name="toEncrypt"></param>
        /// <returns></returns>
        private static string Encode(string toEncrypt)
        {
            string key = KEY_CRYPT;

            byte[] keyArray;
            // Text is encoded as UTF-8 before encryption, matching the UTF-8 decoding in Decode.
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            // Same key derivation and settings as Decode, so equal inputs always give equal Base64
            // output.
            keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            // Base64 output may contain '+', '/' and '=', which is why EncodeV2 filters it before
            // using it as an SQL identifier.
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Keeps ASCII letters, digits, '_' and '.', dropping every other run of characters.
        /// </summary>
        private static string RemoveSpecialCharactersV2(string str)
        {
            return Regex.Replace(str, "[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
        }
        /// <summary>
        /// Unlike the V2 version, digits are dropped as well, keeping only ASCII letters, '.' and
        /// '_'.
        /// </summary>
        private static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                // Base64 contains no '.' or '_', so for EncodeV2 the result is just the letters of
                // the ciphertext.
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Derives identifier names from the plain text; two names whose ciphertexts share the same
        /// letter sequence would collide, and the output is deterministic for a given key.
        /// </summary>
        private static string EncodeV2(string toEncrypt)
        {
            return RemoveSpecialCharacters(Encode(toEncrypt));
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits, so "AB" in UTF-8 gives "4142" and the output
        /// length is twice the byte count.
        /// </summary>
        private static string ConvertStringToHex(string input, Encoding encoding)
        {
            byte[] stringBytes = encoding.GetBytes(input);
            StringBuilder sbBytes = new StringBuilder(stringBytes.Length * 2);
            foreach (byte b in stringBytes)
            {
                sbBytes.AppendFormat("{0:X2}", b);
            }
            return sbBytes.ToString();
        }
        /// <summary>
        /// Expects an even-length hex string; odd length makes the last Substring throw, and a
        /// non-hex pair makes Convert.ToByte throw.
        /// </summary>
        private static string ConvertHexToString(string hexInput, Encoding encoding)
        {
            int numberChars = hexInput.Length;
            byte[] bytes = new byte[numberChars / 2];
            // Reads two characters per step, so "4142" fills bytes 0x41 and 0x42 before decoding
            // them.
            for (int i = 0; i < numberChars; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hexInput.Substring(i, 2), 16);
            }
            return encoding.GetString(bytes);
        }

        private static void CreateLicenseFile()
        {
        }

        /// <summary>
        /// Builds the CREATE TABLE text with eight varchar columns, all under encrypted names, and
        /// mats as primary key.
        /// </summary>
        private static void CreateStructureLICENSE()
        {
            string sSQL = "";

            // Create Table
            sSQL = sSQL + " CREATE TABLE current." + TABLE_LICENSE + " ( ";
            sSQL = sSQL + "  " + COL_MATS + " VARCHAR, ";
            sSQL = sSQL + "  " + COL_TENTS + " VARCHAR, ";
            sSQL = sSQL + "  " + COL_GIATRI + " VARCHAR, ";
            sSQL = sSQL + "  " + COL_DIENGIAI + " VARCHAR, ";
            sSQL = sSQL + "  " + COL_NGAYBD + "  VARCHAR, ";
            sSQL = sSQL + "  " + COL_NGAYKT + "  VARCHAR, ";
            sSQL = sSQL + "  " + COL_LOAI + " VARCHAR, ";
            sSQL = sSQL + "  " + COL_MABVBH + " VARCHAR, ";

            // The constraint name is the encrypted table name followed by "pkey".
            sSQL = sSQL + "  CONSTRAINT " + TABLE_LICENSE + "pkey PRIMARY KEY(" + COL_MATS + ") ";
            sSQL = sSQL + " ); ";

            try
            {
                // Creation runs only when the table is missing, so calling this again goes
                // straight to seeding the rows.
                if (!ExistsTABLE)
                {
                    CmdPgSQL.ExecuteSQL(sSQL, null);
                    // After creation the table is registered through
                    // CmdOver.Current.CreateOidTable under schema current.
                    CmdOver.Current.CreateOidTable("current", TABLE_LICENSE);
                }

                // Seeds the key rows; InsertINITLICENSE calls back into this method when the table
                // is missing, so the two run as a pair after a fresh creation.
                InsertINITLICENSE();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Ensures the table and one row per license key exist, with mats and tents both set to the
        /// encrypted key and all other columns left null for UpdateLICENSE to fill.
        /// </summary>
        private static void InsertINITLICENSE()
        {
            string sSQL = "";

            // Missing table triggers creation, which itself seeds the rows before control returns
            // here.
            if (!ExistsTABLE)
            {
                CreateStructureLICENSE();
            }

            // Existence checks read the cached dtLic, which reloads only while it holds no rows,
            // so a cache already holding rows decides which inserts are added.
            if (!ExistsTenTS(LIC_MATS))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_MATS + "', '" + LIC_MATS + "'); ";
            }

            if (!ExistsTenTS(LIC_COUNT))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_COUNT + "', '" + LIC_COUNT + "'); ";
            }

            // info
            if (!ExistsTenTS(LIC_MASYT))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_MASYT + "', '" + LIC_MASYT + "'); ";
            }

            if (!ExistsTenTS(LIC_TENSYT))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_TENSYT + "', '" + LIC_TENSYT + "'); ";
            }

            if (!ExistsTenTS(LIC_TENBV))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_TENBV + "', '" + LIC_TENBV + "'); ";
            }

            if (!ExistsTenTS(LIC_DIACHI))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_DIACHI + "', '" + LIC_DIACHI + "'); ";
            }

            if (!ExistsTenTS(LIC_DIENTHOAI))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_DIENTHOAI + "', '" + LIC_DIENTHOAI + "'); ";
            }

            if (!ExistsTenTS(LIC_SOFAX))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_SOFAX + "', '" + LIC_SOFAX + "'); ";
            }

            if (!ExistsTenTS(LIC_EMAIL))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_EMAIL + "', '" + LIC_EMAIL + "'); ";
            }

            if (!ExistsTenTS(LIC_WEBSITE))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_WEBSITE + "', '" + LIC_WEBSITE + "'); ";
            }

            if (!ExistsTenTS(LIC_MSTHUE))
            {
                sSQL = sSQL + " INSERT INTO current." + TABLE_LICENSE + " ( ";
                sSQL = sSQL + " " + COL_MATS + ", " + COL_TENTS + ") ";
                sSQL += " VALUES ( ";
                sSQL = sSQL + " '" + LIC_MSTHUE + "', '" + LIC_MSTHUE + "'); ";
            }

            // All pending INSERTs run as one batch; when every row already exists the text sent is
            // empty.
            CmdPgSQL.ExecuteSQL(sSQL, null);
        }

        /// <summary>
        /// Matches rows whose tents column equals the encrypted key, using DataTable.Select on the
        /// cached rows rather than a database query.
        /// </summary>
        private static bool ExistsTenTS(string pTenTS)
        {
            // Filter values are Base64 text, which contains no single quote, so the quoted literal
            // stays well formed.
            DataRow[] dr = dtLic.Select(COL_TENTS + " = '" + pTenTS + "' ");
            if (dr != null && dr.Length > 0) return true;
            return false;
        }

        /// <summary>
        /// Returns the giatri of the first matching row, or empty when there is no row or the value
        /// is DBNull; NgayKTTS and MaBVBHTS do the same for their columns.
        /// </summary>
        private static string GiaTriTS(string pTenTS)
        {
            string result = "";
            DataRow[] dr = dtLic.Select(COL_TENTS + " = '" + pTenTS + "' ");
            if (dr != null && dr.Length > 0)
                result = ConvertToString(dr[0][COL_GIATRI]);
            else
                result = "";
            return result;
        }

        private static string NgayKTTS(string pTenTS)
        {
            string result = "";
            DataRow[] dr = dtLic.Select(COL_TENTS + " = '" + pTenTS + "' ");
            if (dr != null && dr.Length > 0)
                result = ConvertToString(dr[0][COL_NGAYKT]);
            else
                result = "";
            return result;
        }

        private static string MaBVBHTS(string pTenTS)
        {
            string result = "";
            DataRow[] dr = dtLic.Select(COL_TENTS + " = '" + pTenTS + "' ");
            if (dr != null && dr.Length > 0)
                result = ConvertToString(dr[0][COL_MABVBH]);
            else
                result = "";
            return result;
        }

        /// <summary>
        /// True when information_schema.columns lists any column for this table name in schema
        /// current, with case ignored; each access queries the database.
        /// </summary>
        private static bool ExistsTABLE
        {
            get
            {
                return ConvertToString(CmdPgSQL.GetString("SELECT table_name FROM information_schema.columns WHERE table_schema = 'current' AND upper(table_name) = upper('" + TABLE_LICENSE + "') ")).IsNotEmpty();
            }
        }

        /// <summary>
        /// Source of "today" for every expiry check; VersionApp instead reads the local clock when
        /// debugging.
        /// </summary>
        private static DateTime DateSYS()
        {
            return CmdPgSQL.DATESYS;
        }

        /// <summary>
        /// Codes accepted by bLICENSED, separated by "._."; membership is tested with Contains on
        /// the whole string.
        /// </summary>
        private static string MaBVBH = "._.89014._.89004._.89007._.89006._.89003._.89011._.89008._.89002._.89010._.89174._.._.._.95006._.95004._.95003._.95005._.95033._.95007._.95071._.._.83300._.83600._.83200._.83040._.83700._.83400._.83500._.83008._.83301._.._.60152._.60015._.60040._.60002._.60019._.60013._.60004._.60018._.._.60012._.60016._.._.60001._.._.96002._.96019._.96025._.96014._.96034._.96003._.96004._.96145._.96148._.96133._.._.._.92004._.92086._.92118._.92001._.92015._.92009._.92007._.92010._.92006._.92005._.92013._.92017._.92016._.92092._.._.92011._.92088._.._.._.._.75096._.._.75008._.75265._.._.75255._.75264._.75254._.75012._.._.._.67009._.67050._.67011._.._.87005._.87007._.87009._.87177._.._.93005._.93004._.93003._.93100._.93008._.93102._.93006._.._.91009._.91039._.91008._.91010._.91006._.91004._.91007._.91003._.._.._.._.91611._.91610._.91612._.91603._.91605._.91607._.._.51008._.51006._.51010._.51009._.51014._.51002._.._.84001._.84133._.84005._.84007._.84013._.84006._.._.94001._.94009._.94057._.94006._.94010._.94003._.94002._.94058._.._.94004._.94019._.._.79038._.79035._.79029._.._.86128._.86032._.86049._.86080._.86003._.86002._.86019._.86001._.._.77006._.77076._.77010._.77007._.77004._.77005._.77025._.77113._.87010._.87015._.94017._.74066._.70002._.70082._.75266._.51214._.87004._.92111._.96151._.70071._.92008._.89067._.86066._.89167._.91000001._.92119._.60101._.77000-001._.77000-002._.60126._.92000-001._.92000-002._.77777._.51219._.92079._.92080._.92081._.92082._.92083._.92084._.92098._.92092._.92070._.92104._.92062._.92071._.92067._.92068._.92053._.92064._.92054._.92029._.92022._.92019._.92023._.92093._.92025._.92021._.92026._.92018._.92028._.92024._.92020._.92027._.92038._.92035._.92005._.92039._.92040._.92037._.92036._.92044._.92042._.92043._.92041._.92046._.92047._.92045._.92030._.92096._.92033._.92032._.92097._.92031._.92034._.92105._.92050._.92106._.92049._.92048._.92107._.92055._.92052._.92051._.92056._.92063._.92111._.92057._.92061._.92060._.92108._.92059._.92109._.92110._.92058._.92075._.92072._.92073._.92102._.92065._.92099._.92068._.92101._.92076._.92077._.92078._.92100._.92069._.75000-001._.92095._.92094._.92103._.77009-001._.89015._.87011._.89000-001._.86051._.77114._.79999._.92888._.92120._.87163._.87003._.87044._.._.94029._.87164._.94028._.87002._.92121._.87159._.60162._.60155._.92003._.717.5.07._.74000.01._.92125._.60118._60125._..70808._.92126._.92124._.92127._.87175._.77120._.87175._.87164._.70072._.92123._.74206._.87014_._92014._.87179._.77127._.89032._.89033._.89034._._89037._.89036._.89035._.89038._.94004001._.96152._.92131._.60169._.77133._.92085._.75407._.60172._.92130._.77134._.94999._.94180._.87115._.95084._.60191._.95085._.95089._.95088._.95087._.60203._.60208._.._77150._.87190._.77154._.92137._.87197._.87196._.77156._.77155._.92117._.82242._.60214._.77159._.96176._.87146._.87147._.87148._.87149._.87150._.87151._.87152._.87153._.87154._.87155._.87156._.87157._.";

        /// <summary>
        /// Codes that lose the license as soon as the end date passes, regardless of build date;
        /// matched with "._." on both sides, so only whole entries count.
        /// </summary>
        private static string MaBVBH_ByHopDong = "._.77000-001._.77156._.77155._.";

        #endregion

        #region Support

        /// <summary>
        /// Kiểm tra nhập đúng licensed nhưng hết hạn thời gian
        /// </summary>
        /// <param name="pLIC_LICENSED"></param>
        /// <returns></returns>
        public static string CheckLICENSE(string pLIC_LICENSED)
        {
            try
            {
                // License fields are separated by "^.^"; field 4 is the code and field 5 the issue
                // date as day/month/year. Invalid Base64 decodes to empty, giving one field, so
                // the index read below fails.
                string[] sLICENSED = Decode(pLIC_LICENSED).Split(new string[] { "^.^" }, StringSplitOptions.None);
                string mabvbh = sLICENSED[4];

                // Parsed like the end date in bLICENSED: index 2 is the year, 1 the month, 0 the
                // day.
                DateTime NgayLAP = new DateTime(Convert.ToInt32(sLICENSED[5].Split('/')[2]),
                                        Convert.ToInt32(sLICENSED[5].Split('/')[1]),
                                        Convert.ToInt32(sLICENSED[5].Split('/')[0]));

                // A license string is accepted for three days from its issue date; AddDays(3)
                // gives midnight three days later, so any DateSYS after that moment counts as
                // expired.
                if (DateSYS() > NgayLAP.AddDays(3))
                {
                    return "Mã bản quyền hết hạn. Vui lòng liên hệ lại.!";
                }
                else if (mabvbh != ConvertToString(htThamSo["mabvbh"]))
                {
                    return "Mã bản quyền sai. Vui lòng liên hệ lại.!";
                }
                else
                {
                    return "";
                }
            }
            catch (Exception err)
            {
                // A too-short field list surfaces as an index error and is reported as a wrong
                // code; any other failure, such as a non-numeric date part or a decryption error,
                // returns the full exception text.
                if (err.ToString().Contains("Index was outside the bounds of the array."))
                {
                    return "Mã bản quyền sai. Vui lòng liên hệ lại.";
                }
                return err.ToString();
            }
        }

        /// <summary>
        /// Validates a license string as CheckLICENSE does, showing a warning instead of returning
        /// text, then writes every field encrypted into the license rows.
        /// </summary>
        public static void UpdateLICENSE(string pLIC_LICENSED)
        {
            string sSQL = "";

            // Runs before parsing so the table and key rows exist for the UPDATEs below to match.
            InsertINITLICENSE();
            try
            {
                // Expects at least 15 fields: 0 value for the licensed row, 1 count, 2 start, 3
                // end, 4 code, 5 issue date, then 6 to 14 the details in the order read below.
                string[] sLICENSED = Decode(pLIC_LICENSED).Split(new string[] { "^.^" }, StringSplitOptions.None);
                string MaCS = sLICENSED[0];
                string SoLuong = sLICENSED[1];
                string NgayBD = sLICENSED[2];   //Ngay bat dau
                string NgayKT = sLICENSED[3];   //Ngay ket thuc
                string mabvbh = sLICENSED[4];
                string masyt = sLICENSED[6];
                string tensyt = sLICENSED[7];
                string tenbv = sLICENSED[8];
                string diachi = sLICENSED[9];
                string dienthoai = sLICENSED[10];
                string sofax = sLICENSED[11];
                string email = sLICENSED[12];
                string website = sLICENSED[13];
                string msthue = sLICENSED[14];

                DateTime NgayLAP = new DateTime(Convert.ToInt32(sLICENSED[5].Split('/')[2]),
                                        Convert.ToInt32(sLICENSED[5].Split('/')[1]),
                                        Convert.ToInt32(sLICENSED[5].Split('/')[0]));

                // Same three-day window and code check as CheckLICENSE; on failure nothing is
                // written.
                if(DateSYS() > NgayLAP.AddDays(3))
                {
                    XMsgBox.Warn("Mã bản quyền hết hạn. Vui lòng liên hệ lại.!");
                    return;
                }
                else if (mabvbh != ConvertToString(htThamSo["mabvbh"]))
                {
                    XMsgBox.Warn("Mã bản quyền sai. Vui lòng liên hệ lại.!");
                    return;
                }

                // The licensed row gets field 0 as giatri, plus start, end and code; bLICENSED
                // later requires field 0 to be "havelicensed<.>" followed by field 4, and reads
                // the end date as the part of field 3 before '&'.
                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(MaCS) + "', ";
                sSQL = sSQL + "     " + COL_NGAYBD + " = '" + Encode(NgayBD) + "', ";
                sSQL = sSQL + "     " + COL_NGAYKT + " = '" + Encode(NgayKT) + "', ";
                sSQL = sSQL + "     " + COL_MABVBH + " = '" + Encode(mabvbh) + "' ";
                // Rows are matched by mats, which InsertINITLICENSE set to the same encrypted key
                // as tents.
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_MATS + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                // The count is stored encrypted here, while SLKetNoi converts the stored text
                // without decrypting it.
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(SoLuong) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_COUNT + "'; ";

                // info
                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(masyt) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_MASYT + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(tensyt) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_TENSYT + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(tenbv) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_TENBV + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(diachi) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_DIACHI + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(dienthoai) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_DIENTHOAI + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(sofax) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_SOFAX + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(email) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_EMAIL + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(website) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_WEBSITE + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(msthue) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_MSTHUE + "'; ";

                // All UPDATEs go in one batch; the cached dtLic and the decrypted detail fields
                // are not refreshed by this call.
                CmdPgSQL.ExecuteSQL(sSQL, null);
            }
            catch (Exception err)
            {
                // The index error caused by a short field list becomes a wrong-code warning; every
                // other exception is rethrown to the caller.
                if (err.ToString().Contains("Index was outside the bounds of the array."))
                {
                    XMsgBox.Warn("Mã bản quyền sai. Vui lòng liên hệ lại.");
                    return;
                }
                throw;
            }
        }

        /// <summary>
        /// Performs the same parse, three-day and code checks, and encrypted UPDATE batch as
        /// UpdateLICENSE, with the same warnings and error handling.
        /// </summary>
        public static void UpdateLICENSETO31012016(string pLIC_LICENSED)
        {
            string sSQL = "";

            InsertINITLICENSE();
            try
            {
                string[] sLICENSED = Decode(pLIC_LICENSED).Split(new string[] { "^.^" }, StringSplitOptions.None);
                string MaCS = sLICENSED[0];
                string SoLuong = sLICENSED[1];
                string NgayBD = sLICENSED[2];   //Ngay bat dau
                string NgayKT = sLICENSED[3];   //Ngay ket thuc
                string mabvbh = sLICENSED[4];
                string masyt = sLICENSED[6];
                string tensyt = sLICENSED[7];
                string tenbv = sLICENSED[8];
                string diachi = sLICENSED[9];
                string dienthoai = sLICENSED[10];
                string sofax = sLICENSED[11];
                string email = sLICENSED[12];
                string website = sLICENSED[13];
                string msthue = sLICENSED[14];

                DateTime NgayLAP = new DateTime(Convert.ToInt32(sLICENSED[5].Split('/')[2]),
                                        Convert.ToInt32(sLICENSED[5].Split('/')[1]),
                                        Convert.ToInt32(sLICENSED[5].Split('/')[0]));

                if(DateSYS() > NgayLAP.AddDays(3))
                {
                    XMsgBox.Warn("Mã bản quyền hết hạn. Vui lòng liên hệ lại.!");
                    return;
                }
                else if (mabvbh != ConvertToString(htThamSo["mabvbh"]))
                {
                    XMsgBox.Warn("Mã bản quyền sai. Vui lòng liên hệ lại.!");
                    return;
                }
                
                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(MaCS) + "', ";
                sSQL = sSQL + "     " + COL_NGAYBD + " = '" + Encode(NgayBD) + "', ";
                sSQL = sSQL + "     " + COL_NGAYKT + " = '" + Encode(NgayKT) + "', ";
                sSQL = sSQL + "     " + COL_MABVBH + " = '" + Encode(mabvbh) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_MATS + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(SoLuong) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_COUNT + "'; ";

                // info
                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(masyt) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_MASYT + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(tensyt) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_TENSYT + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(tenbv) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_TENBV + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(diachi) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_DIACHI + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(dienthoai) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_DIENTHOAI + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(sofax) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_SOFAX + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(email) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_EMAIL + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(website) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_WEBSITE + "'; ";

                sSQL = sSQL + " UPDATE current." + TABLE_LICENSE + "  ";
                sSQL = sSQL + " SET " + COL_GIATRI + " = '" + Encode(msthue) + "' ";
                sSQL = sSQL + " WHERE   " + COL_MATS + " = '" + LIC_MSTHUE + "'; ";

                CmdPgSQL.ExecuteSQL(sSQL, null);
            }
            catch (Exception err)
            {
                if (err.ToString().Contains("Index was outside the bounds of the array."))
                {
                    XMsgBox.Warn("Mã bản quyền sai. Vui lòng liên hệ lại.");
                    return;
                }
                throw;
            }
        }

        /// <summary>
        /// Returns a new DataSet with no tables.
        /// </summary>
        private static DataSet FromFileLicense()
        {
            return new DataSet();
        }

        /// <summary>
        /// Maps null and DBNull to an empty string so the callers can test for "" instead of null.
        /// </summary>
        private static string ConvertToString(object value)
        {
            return value == DBNull.Value || value == null ? "" : value.ToString();
        }

        #endregion
    }
}
