/*
 * Sends insurance assessment records for a patient visit to external portals and keeps the local
 * PostgreSQL tracking tables in step with them. guiHoSoGiamDinh logs in to the BHXH gateway to get
 * a token, uploads the XML, and then asks for the error details of the returned transaction. Each
 * response is recorded in an nkguigiamdinh entry that is handed to guiFinish. sendBYT posts an
 * M0001 or M0002 message through ABYT, logs the reply in psguibyt and bumps a counter on
 * current.psxml. CheckMissingXml walks records that lack XML: it stamps their settlement year and
 * month with UpdateBNNOITRUXML, loads each one into a new AGiamDinh and rebuilds its psxml row
 * with CapNhatPSXML.
 */
using Newtonsoft.Json;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018;
using EGiamDinh = PELBETOR.Entity.HosBHXH.EGiamDinh;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {

        #region Properties

        /// <summary>
        /// Created lazily on first read, so createNameXml917, CapNhatPSXML and the log builders can
        /// read MA_LK and the totals without a null check. Assigning null only resets it, and the
        /// next read creates a fresh empty TONG_HOP.
        /// </summary>
        public EGiamDinh.TONG_HOP TONG_HOP
        {
            get
            {
                if (m_TONG_HOP.IsNull()) m_TONG_HOP = new EGiamDinh.TONG_HOP();
                return m_TONG_HOP;
            }
            set { m_TONG_HOP = value; }
        }

        /// <summary>
        /// Lazily created the same way as TONG_HOP, so a read never returns null even after null is
        /// assigned.
        /// </summary>
        public EGiamDinh.DSACH_CHI_TIET_THUOC DSACH_CHI_TIET_THUOC
        {
            get
            {
                if (m_DSACH_CHI_TIET_THUOC.IsNull()) m_DSACH_CHI_TIET_THUOC = new EGiamDinh.DSACH_CHI_TIET_THUOC();
                return m_DSACH_CHI_TIET_THUOC;
            }
            set { m_DSACH_CHI_TIET_THUOC = value; }
        }

        /// <summary>
        /// Lazily created the same way as TONG_HOP, so a read never returns null even after null is
        /// assigned.
        /// </summary>
        public EGiamDinh.DSACH_CHI_TIET_DVKT DSACH_CHI_TIET_DVKT
        {
            get
            {
                if (m_DSACH_CHI_TIET_DVKT.IsNull()) m_DSACH_CHI_TIET_DVKT = new EGiamDinh.DSACH_CHI_TIET_DVKT();
                return m_DSACH_CHI_TIET_DVKT;
            }
            set { m_DSACH_CHI_TIET_DVKT = value; }
        }

        #endregion

        #region Method


        /// <summary>
        /// Gửi dữ liệu giám định
        /// </summary>
        public bool guiHoSoGiamDinh(bool boolOnService, Control statusMemoEdit, string xml917 = "")
        {
            // Declared outside the try so the finally block can export whichever XML was chosen,
            // even when sending failed.
            string xmlHoanChinh = "";

            try
            {
                "Bắt đầu guiHoSoGiamDinh".toLogFile("guiDuLieu_BHXH");

                // Cancels when no XML was passed in and CheckTONGHOP fails; a non-empty xml917
                // skips CheckTONGHOP entirely. For types whose name starts with BA_NOI, the send
                // is also cancelled when bnnoitru_ravien converts to 0.
                bool boolHuyGui = (xml917 ?? "").IsEmpty() && !CheckTONGHOP();
                if (boolHuyGui.IsFasle() && loaiHSKCB.ToString().StartsWith("BA_NOI"))
                    boolHuyGui = TONG_HOP.bnnoitru_ravien.toDecimalForce0() == 0;

                if (boolHuyGui)
                {
                    // DeletePsxml runs before returning false. The finally block still runs, but
                    // it writes nothing because xmlHoanChinh is still empty here.
                    DeletePsxml();
                    return false;
                }

                // An explicit xml917 takes priority over the XML917 property. If both are empty,
                // the method returns false without contacting the gateway.
                xmlHoanChinh = (xml917 ?? "").IsEmpty() ? XML917 : xml917;
                if ((xmlHoanChinh ?? "").IsEmpty()) return false;

                string url = HOSSytem.GetThamSo("congdulieuBHXH.url");
                string taikhoanBHXH = HOSSytem.GetThamSo("congdulieuBHXH.taikhoan");
                // The password is hashed with toCreateMD5 once and that value is used both in the
                // login form and in every later query string.
                string matkhauBHXH = HOSSytem.GetThamSo("congdulieuBHXH.matkhau").toCreateMD5();
                // mabvbh needs at least two characters because its first two are sent as maTinh. A
                // shorter value makes Substring throw, which ends in the catch below.
                string mabvbh = HOSSytem.GetThamSo("mabvbh");

                setStatus(statusMemoEdit, taikhoanBHXH);
                setStatus(statusMemoEdit, mabvbh);

                // Collects the identifiers now and is filled with each gateway response as the
                // steps progress. It reaches guiFinish only when login returns maKetQua "200".
                Entity.current.nkguigiamdinh nkguigiamdinh = new Entity.current.nkguigiamdinh()
                {
                    loaihosokcb = loaiHSKCB.toVString(),
                    maba = maba,
                    mabattconbh2 = mabattconbh2,
                    mabn = mabn,
                    makb = makb,
                    ma_lk = TONG_HOP.MA_LK,
                    module = ClsAppRun.nameExeRunning,
                    ngaygui = CmdPgSQL.DATESYS,
                    taikhoan = taikhoanlv,
                    tenmayw = ClsAppRun.tenMayWindow,
                };

                "Bắt đầu Lấy phiên làm việc".toLogFile("guiDuLieu_BHXH");
                HttpClientHandler handler = new HttpClientHandler();
                // The handler sends the current Windows credentials with each request the client
                // makes.
                handler.UseDefaultCredentials = true;
                using (HttpClient client = new HttpClient(handler))
                {

                    // ServicePointManager is process-wide, so this callback applies to every HTTPS
                    // connection the process opens, not only this client. It accepts a certificate
                    // only when there are no policy errors.
                    ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == SslPolicyErrors.None;
                    };
                    client.BaseAddress = new Uri(url);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    // Raises the limit on how many response bytes the client will buffer to just
                    // under int.MaxValue.
                    client.MaxResponseContentBufferSize = 2000005000;

                    Dictionary<string, string> dictionaryLogin = new Dictionary<string, string>()
                    {
                        { "username", taikhoanBHXH },
                        { "password", matkhauBHXH },
                    };
                    var parameterContent = new FormUrlEncodedContent(dictionaryLogin);

                    // Posts the form-encoded username and password to api/token/take. Result
                    // blocks the calling thread until the response arrives.
                    HttpResponseMessage responseLogin = client.PostAsync("api/token/take"
                        , parameterContent).Result;
                    // Forces the content type to application/json so ReadAsAsync uses the JSON
                    // formatter whatever the server labelled the body.
                    if (responseLogin.Content != null && responseLogin.Content.Headers != null && responseLogin.Content.Headers.ContentType != null) responseLogin.Content.Headers.ContentType.MediaType = "application/json";
                    // Headers are stored first so the log keeps something when the status is not a
                    // success. On success they are replaced by the body's maKetQua.
                    nkguigiamdinh.result_phienlamviec = responseLogin.Headers.ToString();
                    nkguigiamdinh.result_phienlamviec.toLogFile("guiDuLieu_BHXH");
                    if (responseLogin.IsSuccessStatusCode)
                    {
                        KQPhienLamViec kqPhienLamViec = null;
                        kqPhienLamViec = responseLogin.Content.ReadAsAsync<KQPhienLamViec>().Result;
                        nkguigiamdinh.result_phienlamviec = kqPhienLamViec.maKetQua;
                        nkguigiamdinh.result_phienlamviec.toLogFile("guiDuLieu_BHXH");

                        // Only a body maKetQua of "200" counts as a session. Its access_token and
                        // id_token are then put into both later query strings.
                        if (kqPhienLamViec.maKetQua == "200")
                        {
                            ApiKey apiKey = kqPhienLamViec.APIKey;
                            //#1 gửi xml
                            byte[] array = null;
                            // PostAsJsonAsync serializes this byte array as JSON, which Json.NET
                            // writes as a base64 string. So the gateway receives the UTF-8 XML
                            // base64-encoded inside a JSON string.
                            array = Encoding.UTF8.GetBytes(xmlHoanChinh);
                            nkguigiamdinh.xml = xmlHoanChinh;

                            // loaiHoSo is fixed at 3 and maTinh is the first two characters of
                            // mabvbh; for example, mabvbh "01234" gives maTinh=01&maCSKCB=01234.
                            string apiKeyUri = string.Format("token={0}&id_token={1}&username={2}&password={3}&loaiHoSo={4}&maTinh={5}&maCSKCB={6}",
                                apiKey.access_token, apiKey.id_token, taikhoanBHXH, matkhauBHXH, 3, mabvbh.Substring(0, 2), mabvbh);

                            string pathGuiHS = "guiHoSoGiamDinh";
                            // Setting congdulieuBHXH.guitudong4210 to "1" switches the upload to
                            // its 4210 endpoint. The same parameter is read again for the
                            // error-detail endpoint, so both calls change together.
                            if (HOSSytem.GetThamSo("congdulieuBHXH.guitudong4210").forceEqual("1"))
                                pathGuiHS = "guiHoSoGiamDinh4210";

                            //gửi xml
                            HttpResponseMessage responseGuiHS = client.PostAsJsonAsync("api/egw/{0}?".toVFormat(pathGuiHS) + apiKeyUri, array).Result;
                            // Headers are logged first and are replaced by the response body when
                            // the upload succeeds.
                            nkguigiamdinh.result_guihosogiamdinh = responseGuiHS.Headers.ToString();

                            if (responseGuiHS.IsSuccessStatusCode)
                            {
                                string kqguitapTin = responseGuiHS.Content.ReadAsStringAsync().Result;
                                nkguigiamdinh.result_guihosogiamdinh = kqguitapTin;
                                nkguigiamdinh.result_guihosogiamdinh.toLogFile("guiDuLieu_BHXH");

                                try
                                {
                                    // If the body does not parse, the empty catch swallows the
                                    // error and magiaodich stays unset. If maKetQua is not "200",
                                    // the error-detail request is skipped. guiFinish still runs in
                                    // both cases.
                                    KQGuiHoSoGiamDinh kqguihosogiamdinh = kqguitapTin.ToJsonNewtonDeSerialize<KQGuiHoSoGiamDinh>();
                                    if (kqguihosogiamdinh.maKetQua == "200")
                                    {
                                        //giải mã phản hồi trả về từ cổng giám định

                                        nkguigiamdinh.magiaodich = kqguihosogiamdinh.maGiaoDich;
                                        nkguigiamdinh.magiaodich.toLogFile("guiDuLieu_BHXH");

                                        //nhận chi tiết lỗi hồ sơ
                                        apiKeyUri = string.Format("token={0}&id_token={1}&username={2}&password={3}&maCSKCB={4}&maGiaoDich={5}",
                                            apiKey.access_token, apiKey.id_token, taikhoanBHXH, matkhauBHXH, mabvbh, kqguihosogiamdinh.maGiaoDich);
                                        // The second call takes the upload's maGiaoDich and
                                        // requests the error list for that transaction, posting an
                                        // empty JSON object as the body.
                                        string pathKQGuiHS = "nhanChiTietLoiHS";
                                        if (HOSSytem.GetThamSo("congdulieuBHXH.guitudong4210").forceEqual("1"))
                                            pathKQGuiHS = "nhanChiTietLoiHS4210";
                                        HttpResponseMessage responseKQgiaoDich = client.PostAsJsonAsync("api/egw/{0}?".toVFormat(pathKQGuiHS) + apiKeyUri, new { }).Result;
                                        nkguigiamdinh.result_kqguihosogiamdinh = responseKQgiaoDich.Headers.ToString();
                                        if (responseKQgiaoDich.IsSuccessStatusCode)
                                        {
                                            string dsChiTietLoiHS = responseKQgiaoDich.Content.ReadAsStringAsync().Result;
                                            // The error-detail body replaces the logged headers,
                                            // so guiFinish receives the full reply text.
                                            nkguigiamdinh.result_kqguihosogiamdinh = dsChiTietLoiHS;
                                            nkguigiamdinh.result_kqguihosogiamdinh.toLogFile("guiDuLieu_BHXH");

                                            try
                                            {
                                                KQNhanChiTietLoiHS kqnhanChiTietLoiHS = dsChiTietLoiHS.ToJsonNewtonDeSerialize<KQNhanChiTietLoiHS>();
                                                if (kqguihosogiamdinh.maKetQua == "200")
                                                {
                                                    List<ChiTietLoiHS> dsloi = kqnhanChiTietLoiHS.dsLoi;
                                                }

                                            }
                                            catch { }

                                        }

                                    }


                                }
                                catch { }

                            }
                            // Reached whenever login returned "200", whatever happened to the
                            // upload and error-detail calls. guiFinish therefore gets whatever
                            // results were gathered.
                            guiFinish(boolOnService, nkguigiamdinh);
                        }
                    }
                }
                // True means only that no exception escaped. It does not mean the gateway accepted
                // the record, because a failed login or upload also ends here.
                return true;
            }
            catch (Exception ex)
            {
                // The message includes the whole object serialized to JSON, so the log shows the
                // record state at the time of failure.
                ex.AddString("Lỗi gửi XML lên cổng BHXH.{0}".toVFormat(this.ToJsonNewtonSerialize().AddBothNewLine()))
                    .toLogFileOfName("guiDuLieu_BHXH");
                // Interactive callers get the exception back with the same message. Service runs
                // only log it and return false.
                if (boolOnService.IsFasle()) throw ex.AddString("Lỗi gửi XML lên cổng BHXH.{0}".toVFormat(this.ToJsonNewtonSerialize().AddBothNewLine()));
                return false;
            }
            finally
            {
                try
                {
                    // Exports only in service mode, when V_XuatXMLToFolder is Checked and the
                    // folder exists. The name comes from createNameXml917, and File.WriteAllText
                    // overwrites an existing file of that name. Errors here go to the xuatXML log
                    // and never change the method's result.
                    if (xmlHoanChinh.IsNotEmpty())
                    {
                        if (boolOnService.IsTrue() && optionBHXH.V_XuatXMLToFolder == V_XuatXMLToFolder.Checked)
                        {
                            if (optionBHXH.V_XuatXMLToFolder_PathFolder.ExistsDirectory())
                            {
                                string runGoogDriverFolder = optionBHXH.V_XuatXMLToFolder_PathFolder.CombinePath(new[] { createNameXml917() });
                                File.WriteAllText(runGoogDriverFolder, xmlHoanChinh);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    ex.AddString("Lỗi V_XuatXMLToFolder.{0}".toVFormat(this.ToJsonNewtonSerialize().AddBothNewLine())).toLogFileOfName("xuatXML");
                }
            }
        }



        /// <summary>
        /// Gửi dữ liệu Bộ Y Tế
        /// </summary>
        public bool sendBYT(bool boolOnService, Control statusMemoEdit, v_ThongDiepBYT vThongDiepBYT)
        {
            // XML2 sends XMLM0002; every other value of v_ThongDiepBYT sends XMLM0001.
            string xmlHoanChinh = "";
            if (vThongDiepBYT == v_ThongDiepBYT.XML2)
            {
                xmlHoanChinh = XMLM0002;
            }
            else
            {
                xmlHoanChinh = XMLM0001;
            }

            string taikhoanBYT = HOSSytem.GetThamSo("congdulieuyte.taikhoan");
            string matkhauBYT = HOSSytem.GetThamSo("congdulieuyte.matkhau");

            // Missing credentials only show a warning in interactive mode. The send still goes
            // ahead in both modes.
            if (boolOnService.IsFasle() && (taikhoanBYT.IsEmpty() || matkhauBYT.IsEmpty()))
            {
                XMsgBox.Warn("Chưa cấu hình tài khoản, mật khẩu gửi dữ liệu Bộ Y Tế.\nVui lòng Cấu hình tham số hệ thống[congdulieuyte.taikhoan;congdulieuyte.matkhau].");
            }

            try
            {
                // Builds two variants of the message: the first has Action_Type 0 changed to 2,
                // the second keeps Action_Type 0. They are sent in that order.
                string xmlGuiDataUpdate = xmlHoanChinh.Replace("<Action_Type>0</Action_Type>", "<Action_Type>2</Action_Type>");
                string xmlGuiDataInsert = xmlHoanChinh.Replace("<Action_Type>0</Action_Type>", "<Action_Type>0</Action_Type>");

                try
                {
                    string xmlSendBYT = ""; //kq gửi xml của bộ y tế
                    string xmlReceiveBYT = ""; //kq nhận xml của bộ y tế

                    // SendData is called once per variant. The first reply goes to xmlSendBYT and
                    // the second to xmlReceiveBYT, and only the second feeds the log row below.
                    ABYT aBYT = new ABYT();
                    if (vThongDiepBYT == v_ThongDiepBYT.XML2)
                    {
                        xmlSendBYT = aBYT.SendData(xmlGuiDataUpdate);
                        xmlReceiveBYT = aBYT.SendData(xmlGuiDataInsert);
                    }
                    else
                    {
                        xmlSendBYT = aBYT.SendData(xmlGuiDataUpdate);
                        xmlReceiveBYT = aBYT.SendData(xmlGuiDataInsert);
                    }

                    // The log lives on the overdata database, which APsGuiBYT makes with its table.
                    new PELBETOR.Adapter.HosAdmin.APsGuiBYT(null);
                    // Error_Message and Transaction_ID come from the first matching tags in the
                    // second reply. The row stores the message as it was before the Action_Type
                    // replacement, together with the settlement period and totals from TONG_HOP.
                    psguibyt psguibyt = new psguibyt()
                    {

                        ngaygui = ClsPostgres.CmdOver.OverData.DATESYS,
                        Error_Message = xmlReceiveBYT.getStringBetweenFrist("<Error_Message>", "</Error_Message>"),
                        Transaction_ID = xmlReceiveBYT.getStringBetweenFrist("<Transaction_ID>", "</Transaction_ID>"),
                        xml = xmlHoanChinh,
                        loaithongdiep = vThongDiepBYT.toVString(),
                        loaihosokcb = loaiHSKCB.toVString(),
                        maba = maba,
                        mabn = mabn,
                        mabattconbh2 = mabattconbh2,
                        makb = makb,
                        ma_lk = TONG_HOP.MA_LK,
                        nam_qt = TONG_HOP.NAM_QT,
                        ngay_ttoan = TONG_HOP.NGAY_TTOAN,
                        thang_qt = TONG_HOP.THANG_QT,
                        t_bhtt = TONG_HOP.T_BHTT,
                        t_bntt = TONG_HOP.T_BNTT,
                        t_thuoc = TONG_HOP.T_THUOC,
                        t_tongchi = TONG_HOP.T_TONGCHI,
                        t_vtyt = TONG_HOP.T_VTYT,


                    };

                    if (psguibyt.IsNotNull())
                    {
                        // The insert goes to the overdata database and the counter update to the
                        // main database, as two separate calls, so one can succeed without the
                        // other. COALESCE counts a null daguibyt as 0, so the first send sets it
                        // to 1.
                        ClsPostgres.CmdOver.OverData.ExecuteSQL(psguibyt.getCMDInsert(), null);
                        CmdPgSQL.ExecuteSQL($"UPDATE current.psxml SET daguibyt = COALESCE(daguibyt,0)+1 WHERE ma_lk = {psguibyt.ma_lk.toPgVAR()}", null);
                    }

                    // True once both sends and both writes finish without an exception. Any
                    // failure in this block is logged to guiDuLieu_BoYTe and returns false, and a
                    // failure while logging is swallowed.
                    return true;

                }
                catch (Exception ex)
                {
                    try
                    {
                        ex.AddString("Lỗi gửi xml CHECKOUT lên cổng dữ liệu BYT.").toLogFileOfName("guiDuLieu_BoYTe");
                    }
                    catch { }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Handles failures raised before the inner try, such as building the two message
                // variants, in the same way: log and return false.
                try
                {
                    ex.AddString("Lỗi gửi xml lên cổng dữ liệu BYT.").toLogFileOfName("guiDuLieu_BoYTe");
                }
                catch { }
                return false;
            }
        }




        /// <summary>
        /// Tên file xml917 sẽ được xuất ra theo chuẩn[mã lk_ngày tính toán_tên_mã thẻ BHYT].xml
        /// </summary>
        ///<returns>Tên file xuất ra</returns>
        public string createNameXml917()
        {
            // The name is MA_LK, settlement date, name and card code joined by underscores. A
            // 12-character NGAY_TTOAN keeps its first 8 characters, and a value shorter than 8 is
            // used whole. The name is taken from inside the CDATA markers in HO_TEN, passed
            // through RemoveSign4VietnameseString and stripped of spaces.
            string fileName = "";
            fileName += TONG_HOP.MA_LK;
            fileName += "_" + (TONG_HOP.NGAY_TTOAN.Length >= 8 ? TONG_HOP.NGAY_TTOAN.Substring(0, 8) : TONG_HOP.NGAY_TTOAN);
            fileName += "_" + (TONG_HOP.HO_TEN.getStringBetweenFrist("<![CDATA[", "]]>").RemoveSign4VietnameseString().replaceForce(" ", ""));
            fileName += "_" + TONG_HOP.MA_THE;
            fileName += ".xml";

            return fileName;
        }


        /// <summary>
        /// Cập nhật bảng xml
        /// </summary>
        public void CapNhatPSXML()
        {
            // Does nothing unless MA_LK, NAM_QT, NGAY_TTOAN and THANG_QT are all filled.
            if (TONG_HOP.IsNotNull() && TONG_HOP.MA_LK.IsNotEmpty()
                && TONG_HOP.NAM_QT.IsNotEmpty() && TONG_HOP.NGAY_TTOAN.IsNotEmpty() && TONG_HOP.THANG_QT.IsNotEmpty())
            {
                try
                {
                    // The row starts with all three send counters at 0 and all XML columns empty.
                    // NGAY_TTOAN must parse with the yyyyMMddHHmm pattern.
                    psxml psxml = new psxml()
                    {


                        daguibhxh = 0,
                        daguibyt = 0,
                        daguiselnerix = 0,

                        loaihosokcb = loaiHSKCB.toVString(),
                        maba = maba,
                        mabattconbh2 = mabattconbh2,
                        mabn = mabn,
                        makb = makb,
                        ma_lk = TONG_HOP.MA_LK,
                        nam_qt = TONG_HOP.NAM_QT,
                        ngay_ttoan = TONG_HOP.NGAY_TTOAN.toDateTime("yyyyMMddHHmm"),
                        thang_qt = TONG_HOP.THANG_QT,
                        xml917 = "",
                        xmlm0001 = "",
                        xmlm0002 = "",
                    };

                    string xsqlPsxml = "";

                    // Delete and insert are sent as one command string. Any earlier row for this
                    // ma_lk, including its daguibyt and daguibhxh counters, is replaced by the
                    // fresh row.
                    xsqlPsxml += $" DELETE FROM current.psxml WHERE ma_lk = {psxml.ma_lk.toPgVAR()} ;";
                    xsqlPsxml += psxml.getCMDInsert();

                    CmdPgSQL.ExecuteSQL(xsqlPsxml, null);
                }
                catch (Exception ex)
                {
                    // Rethrown through newException with the current method attached.
                    throw ex.newException(new StackFrame().GetMethod());
                }
            }
        }


        /// <summary>
        /// Cập nhật ngày giao giấy ra viện - giấy chứng sinh
        /// </summary>
        public void UpdateBNNOITRUXML(string pMaBN, string pMaKB, string pMaBA, string pMaBATTConBH2, v_LoaiHoSoKCB pLoaiHSKCB)
        {
            try
            {
                // Reads ngayrv from the matching bnnoitru row and turns it into a settlement year
                // and month. It then fills nam_qt and thang_qt only where they are empty across
                // bnnoitru, ttcon, chidinhcls, pshdxn and chungtu.
                string xSQL = "";
                xSQL += " SELECT nt.ngayrv FROM current.bnnoitru AS nt ";
                xSQL += $" WHERE       nt.mabn = {pMaBN.toPgVAR()} ";
                xSQL += $"         AND nt.makb = {pMaKB.toPgVAR()} ";
                xSQL += $"         AND nt.maba = {pMaBA.toPgVAR()} ";

                // Outpatient records need maba to start with N, bant = 0, namvien = 0 and a
                // discharge. Inpatient records need maba not starting with N and namvien = 1.
                // Birth-certificate records need a discharge. Any other type gets 1 = 0 and
                // matches nothing.
                if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NGOAI_TRU)
                {
                    xSQL += "     AND substring(COALESCE(nt.maba,'') from 1 for 1) = 'N' AND nt.bant = 0 ";
                    xSQL += "     AND nt.namvien = 0 ";
                    xSQL += "     AND nt.ravien <> 0 ";
                }
                else if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NOI_TRU)
                {
                    xSQL += "     AND substring(COALESCE(nt.maba,'') from 1 for 1) <> 'N'  ";
                    xSQL += "     AND nt.namvien = 1 ";
                    xSQL += "     AND nt.ravien <> 0 ";
                }
                else if (pLoaiHSKCB == v_LoaiHoSoKCB.GIAY_CHUNG_SINH_THUONG
                    || pLoaiHSKCB == v_LoaiHoSoKCB.GIAY_CHUNG_SINH_PHAU_THUAT)
                    xSQL += "     AND nt.ravien <> 0 ";
                else xSQL += "     AND 1 = 0 ";
                xSQL += " ; ";


                // The year and month of this date become nam_qt and thang_qt; for example, a
                // discharge in month 3 gives thang_qt "03".
                DateTime ngayrv = CmdPgSQL.GetString(xSQL).toDateTime();

                string nam_qt = ngayrv.toStringChuan("yyyy");
                string thang_qt = ngayrv.toStringChuan("MM");

                xSQL = "";
                // Existing nam_qt and thang_qt are kept. ngayinphieu is stamped with
                // LOCALTIMESTAMP, dain is incremented with null counted as 0, and daguibhxh is
                // reset to 0. Unlike the SELECT above, birth-certificate types get 1 = 0 here, so
                // their bnnoitru row is not changed.
                xSQL += " UPDATE current.bnnoitru AS nt SET ";

                xSQL += $"     nam_qt =  CASE WHEN COALESCE(nt.nam_qt,'') = '' THEN {nam_qt.toPgVAR()} ELSE nam_qt END, ";
                xSQL += $"     thang_qt = CASE WHEN COALESCE(nt.thang_qt,'') = '' THEN {thang_qt.toPgVAR()} ELSE thang_qt END, ";

                xSQL += "     ngayinphieu = LOCALTIMESTAMP, ";
                xSQL += "     dain = COALESCE(nt.dain,0) + 1, ";
                xSQL += "     daguibhxh = 0 ";

                xSQL += $" WHERE       nt.mabn = {pMaBN.toPgVAR()} ";
                xSQL += $"         AND nt.makb = {pMaKB.toPgVAR()} ";
                xSQL += $"         AND nt.maba = {pMaBA.toPgVAR()} ";

                if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NGOAI_TRU)
                {
                    xSQL += "     AND substring(COALESCE(nt.maba,'') from 1 for 1) = 'N' AND nt.bant = 0 ";
                    xSQL += "     AND nt.namvien = 0 ";
                    xSQL += "     AND nt.ravien <> 0 ";
                }
                else if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NOI_TRU)
                {
                    xSQL += "     AND substring(COALESCE(nt.maba,'') from 1 for 1) <> 'N'  ";
                    xSQL += "     AND nt.namvien = 1 ";
                    xSQL += "     AND nt.ravien <> 0 ";
                }
                else xSQL += "     AND 1 = 0 ";
                xSQL += " ; ";

                //Cập nhật ngày giao giấy chứng sinh
                if (pLoaiHSKCB == v_LoaiHoSoKCB.GIAY_CHUNG_SINH_THUONG
                    || pLoaiHSKCB == v_LoaiHoSoKCB.GIAY_CHUNG_SINH_PHAU_THUAT)
                {
                    // For birth-certificate types, the ttcon row is matched by the mother's
                    // mabnme, makbme and mabame plus the child record pMaBATTConBH2. It gets the
                    // same fill-if-empty period, a new ngayinphieu and an incremented dain.
                    xSQL += " UPDATE current.ttcon AS ttcon SET ";


                    xSQL += $"     nam_qt =  CASE WHEN COALESCE(ttcon.nam_qt,'') = '' THEN {nam_qt.toPgVAR()} ELSE nam_qt END, ";
                    xSQL += $"     thang_qt = CASE WHEN COALESCE(ttcon.thang_qt,'') = '' THEN {thang_qt.toPgVAR()} ELSE thang_qt END, ";

                    xSQL += "     ngayinphieu = LOCALTIMESTAMP, ";
                    xSQL += "     dain = COALESCE(ttcon.dain,0) + 1 ";
                    xSQL += $" WHERE       ttcon.mabnme = {pMaBN.toPgVAR()} ";
                    xSQL += $"         AND ttcon.makbme = {pMaKB.toPgVAR()} ";
                    xSQL += $"         AND ttcon.mabame = {pMaBA.toPgVAR()} ";
                    xSQL += $"         AND ttcon.maba = {pMaBATTConBH2.toPgVAR()} ";
                    xSQL += " ; ";
                }


                // chidinhcls filters on noitru instead of namvien and ravien. Birth-certificate
                // types match nothing in this statement or in the two below, so for them only
                // ttcon changes.
                xSQL += " UPDATE current.chidinhcls AS cd SET ";

                xSQL += $"     nam_qt =  CASE WHEN COALESCE(cd.nam_qt,'') = '' THEN {nam_qt.toPgVAR()} ELSE cd.nam_qt END, ";
                xSQL += $"     thang_qt = CASE WHEN COALESCE(cd.thang_qt,'') = '' THEN {thang_qt.toPgVAR()} ELSE cd.thang_qt END ";
                xSQL += $" WHERE       cd.mabn = {pMaBN.toPgVAR()} ";
                xSQL += $"         AND cd.makb = {pMaKB.toPgVAR()} ";
                xSQL += $"         AND cd.maba = {pMaBA.toPgVAR()} ";

                if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NGOAI_TRU)
                {
                    xSQL += "     AND substring(COALESCE(cd.maba,'') from 1 for 1) = 'N' AND cd.bant = 0 ";
                    xSQL += "     AND cd.noitru = 0 ";
                }
                else if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NOI_TRU)
                {
                    xSQL += "     AND substring(COALESCE(cd.maba,'') from 1 for 1) <> 'N' ";
                    xSQL += "     AND cd.noitru = 1 ";
                }
                else xSQL += "     AND 1 = 0 ";
                xSQL += " ; ";

                // pshdxn and chungtu match the record code against makh rather than maba, and
                // filter only on noitru.
                xSQL += " UPDATE current.pshdxn AS hd SET ";

                xSQL += $"     nam_qt =  CASE WHEN COALESCE(hd.nam_qt,'') = '' THEN {nam_qt.toPgVAR()} ELSE hd.nam_qt END, ";
                xSQL += $"     thang_qt = CASE WHEN COALESCE(hd.thang_qt,'') = '' THEN {thang_qt.toPgVAR()} ELSE hd.thang_qt END ";
                xSQL += $" WHERE       hd.mabn = {pMaBN.toPgVAR()} ";
                xSQL += $"         AND hd.makh = {pMaBA.toPgVAR()} ";

                if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NGOAI_TRU)
                {
                    xSQL += "     AND hd.noitru = 0 ";
                }
                else if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NOI_TRU)
                {
                    xSQL += "     AND hd.noitru = 1 ";
                }
                else xSQL += "     AND 1 = 0 ";
                xSQL += " ; ";

                xSQL += " UPDATE current.chungtu AS ct SET ";


                xSQL += $"     nam_qt =  CASE WHEN COALESCE(ct.nam_qt,'') = '' THEN {nam_qt.toPgVAR()} ELSE ct.nam_qt END, ";
                xSQL += $"     thang_qt = CASE WHEN COALESCE(ct.thang_qt,'') = '' THEN {thang_qt.toPgVAR()} ELSE ct.thang_qt END ";
                xSQL += $" WHERE       ct.mabn = {pMaBN.toPgVAR()} ";
                xSQL += $"         AND ct.makh = {pMaBA.toPgVAR()} ";

                if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NGOAI_TRU)
                {
                    xSQL += "     AND ct.noitru = 0 ";
                }
                else if (pLoaiHSKCB == v_LoaiHoSoKCB.DIEU_TRI_NOI_TRU)
                {
                    xSQL += "     AND ct.noitru = 1 ";
                }
                else xSQL += "     AND 1 = 0 ";
                xSQL += " ; ";

                // All the UPDATE statements are sent together in one ExecuteSQL call.
                CmdPgSQL.ExecuteSQL(xSQL, null);
            }
            catch (Exception ex)
            {
                // Logged with every argument attached before rethrowing, so the failing record can
                // be identified.
                throw ex.LogException(new StackFrame().GetMethod(), pMaBN, pMaKB, pMaBA, pMaBATTConBH2, pLoaiHSKCB);
            }
        }


        /// <summary>
        /// Kiểm tra dữ liệu xml còn thiếu
        /// </summary>
        public void CheckMissingXml(v_LoaiKCB vLoaiHoSo, DateTime tuNgay, DateTime denNgay)
        {
            try
            {
                // Each row returned by xSQLMissingXml for the type and date range is mapped to a
                // HoSoInfo, which carries the keys and the record type as text.
                List<EGiamDinh.HoSoInfo> ds = CmdPgSQL.GetDataTable(this.xSQLMissingXml(vLoaiHoSo, tuNgay, denNgay)).ToList<EGiamDinh.HoSoInfo>();

                if (ds.Any())
                {
                    ds.ForEachIfNotNull(x =>
                    {
                        try
                        {
                            // The text type is converted to v_LoaiHoSoKCB. A separate AGiamDinh is
                            // built per record in GIAY_RAVIEN load mode with this instance's
                            // vLoadDataFor.
                            v_LoaiHoSoKCB loaiHSKCB = x.LoaiHoSoKCB.ToEnum<v_LoaiHoSoKCB>();
                            AGiamDinh gd = new AGiamDinh(x.mabn, x.makb, x.maba, x.mabattconbh2, loaiHSKCB, v_LoadBenhNhan.GIAY_RAVIEN, vLoadDataFor, v_QuyetDinh.YES, "");
                            // Only these four types get the settlement period stamped, and it
                            // happens before loadData and CapNhatPSXML run. UpdateBNNOITRUXML uses
                            // only its parameters, so calling it on this instance affects the
                            // record's rows.
                            switch (loaiHSKCB)
                            {
                                case v_LoaiHoSoKCB.GIAY_CHUNG_SINH_THUONG:
                                case v_LoaiHoSoKCB.GIAY_CHUNG_SINH_PHAU_THUAT:
                                case v_LoaiHoSoKCB.DIEU_TRI_NGOAI_TRU:
                                case v_LoaiHoSoKCB.DIEU_TRI_NOI_TRU:

                                    UpdateBNNOITRUXML(x.mabn, x.makb, x.maba, x.mabattconbh2, loaiHSKCB);

                                    break;
                            }


                            gd.loadData();
                            // CapNhatPSXML writes nothing when the loaded TONG_HOP lacks MA_LK,
                            // NAM_QT, NGAY_TTOAN or THANG_QT.
                            gd.CapNhatPSXML();
                        }
                        catch (Exception ex)
                        {
                            // A failure for one record is logged with that record attached and
                            // then rethrown.
                            throw ex.LogException(new StackFrame().GetMethod(), x);
                        }
                    });

                }
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }


        #endregion
    }
}
