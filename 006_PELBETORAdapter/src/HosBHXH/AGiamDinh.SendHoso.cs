/*
 * Sends the current claim record to external services as QD130 XML, and adjusts diagnosis data in
 * the local PostgreSQL tables before export. One path exports signed XML through a training API
 * and accepts the reply only when its result code is "200". The other path sets credentials, gets
 * a bearer token, then uploads unsigned XML as a multipart file. All methods read record state
 * shared across the partial class (TONG_HOP, mabn, makb, maba, optionBHXH), so that state must be
 * loaded before they run.
 */
using Newtonsoft.Json;
using Npgsql;
using PELBETOR.Adapter;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EBKChiPhiKCB;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.SQL;
using RestSharp;
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// Kept on the instance rather than passed along; the upload method assigns them before it
        /// asks for a token.
        /// </summary>
        private string loginPath, username, password;
        /// <summary>
        /// Replaced on every upload call and pointed at whichever base URL that call settled on.
        /// </summary>
        private RestClient client;

        public string sendHoso_daotaogdbhyt()
        {
            try
            {
                var aAPIDaotao = new AGiamDinhAPIDaotao();
                var xml = exportQD130HosoWithKySoXML(true);
                var json = aAPIDaotao.guiHoSoXmlQD130(xml);
                var maKetQua = json.JSON_GetStringValueOrEmpty("maKetQua");
                // Only the exact string "200" counts as success; any other value throws an
                // exception whose message is the whole response text.
                if (maKetQua == "200") return json;
                throw new Exception(json);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public string sendHoso_hososuckhoeViettel(string baseUrl = "https://api.hososuckhoe.com.vn", string resourcePath = "api/v1/dataexchange/upload130"
            , string loginPath = "api/v1/resource/authentication/login", string username = "", string password = "")
        {
            this.loginPath = loginPath;
            this.username = username;
            this.password = password;

            // When optionBHXH is set, its values replace every argument passed in, so the
            // parameters and their defaults matter only when it is null.
            if (optionBHXH.IsNotNull())
            {
                baseUrl = optionBHXH.hososuckhoe_Viettel.baseUrl;
                resourcePath = optionBHXH.hososuckhoe_Viettel.hosoXMLResource;
                this.loginPath = optionBHXH.hososuckhoe_Viettel.tokenResource;
                this.username = optionBHXH.hososuckhoe_Viettel.username;
                this.password = optionBHXH.hososuckhoe_Viettel.password;
            }
            client = new RestClient(baseUrl);
            try
            {
                // Enable TLS 1.2
                ServicePointManager.Expect100Continue = true;
                // This is a process-wide setting, so it also applies to any other HTTP connection
                // made afterwards in the same process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Lấy token
                var token = layTokenQuaStringJSONLaToken();
                // Stops before the XML is exported, so no upload is attempted without a token.
                if (token == "") {
                    throw new Exception("Không thể lấy token");
                }

                // Create the request
                var request = new RestRequest(resourcePath, Method.POST);
                request.AddHeader("Authorization", "Bearer " + token);
                request.AlwaysMultipartFormData = true;  // Ensure form-data is used

                var xmlText = exportQD130Hoso();
                var data = Encoding.UTF8.GetBytes(xmlText);
                // The file goes in the form field "file" and is named after the record's MA_LK;
                // for example, MA_LK "ABC123" produces "ABC123.xml".
                request.AddFile("file", data, $"{XML014750.MA_LK}.xml");

                // Execute the request
                var response = client.Execute(request);

                // Handle the response
                if (response == null)
                {
                    throw new Exception("No response from the server.");
                }
                if (response.ErrorException != null)
                {
                    throw new Exception("Request Error: " + response.ErrorMessage, response.ErrorException);
                }
                if (response.StatusCode != HttpStatusCode.OK && (int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
                {
                    throw new Exception($"Request failed with status: {response.StatusCode} - {response.StatusDescription}");
                }
                // The raw response body is returned without being parsed or checked further.
                return response.Content;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Defaults to the ChiTiet variant of the cost statement.
        /// </summary>
        public EBKChiPhiKCB CreateBangKeChiPhi()
        {
            return createBangKeChiPhiFor(v_CreateBangKeChiPhiFor.ChiTiet);
        }

        public EBKChiPhiKCB CreateBangKeChiPhi(v_CreateBangKeChiPhiFor createBangKeChiPhiFor)
        {
            return this.createBangKeChiPhiFor(createBangKeChiPhiFor);
        }


        /// <summary>
        /// Requires three things: the registration flag equals 1, at least one exam exists, and at
        /// least one exam's ICD text contains "Z22.7", ignoring case. A combined value such as
        /// "A15;Z22.7" therefore also matches.
        /// </summary>
        public bool IsBenhnhanLao_TTBYT362021()
        {
            if (TONG_HOP.psdangky_benhnhan_lao.toDecimalForce0() != 1) return false;
            if (TONG_HOP.Khambenhs.IsNullOrNotAny()) return false;
            if (!TONG_HOP.Khambenhs.Where(x => x.maicd.ContainsIgnoreCase("Z22.7")).Any()) return false;
            return true;
        }

        public string UpdateTTBYT362021_BenhnhanLao()
        {
            try
            {
                // An ineligible record returns an empty string and changes nothing in the
                // database.
                if (!IsBenhnhanLao_TTBYT362021()) return "";
                var sql = "";
                var tenBVLao = CmdPgSQL.GetString("SELECT tenbv FROM current.dmbenhvien WHERE mabv=" + TONG_HOP.psdangky_mabv_dieutri_lao.toPgVAR() + ";");
                var ngaycn = TONG_HOP.psdangky_ngaychungnhan_lao.toStringChuan("dd/MM/yyyy");
                // For example, hospital name "BV A" with certificate date 05/03/2024 produces text
                // ending in "BV A,ngày cấp: 05/03/2024 ".
                var kqcd = "Cấp thuốc theo Giấy Xác nhận điều trị nội trú của cơ sở khám bệnh, chữa bệnh: "+ tenBVLao + ",ngày cấp: "+ ngaycn + " ";
                sql += " UPDATE current.psdangky ";
                sql += " SET kqcdoan=" + kqcd.toPgVAR() + " ";
                sql += " WHERE mabn=" + mabn.toPgVAR()+ " AND makb="+ makb.toPgVAR() + "; ";
                
                // Overwrites kqcdoan on the registration row for this mabn and makb; the same text
                // is returned so the caller can use it without reading it back.
                CmdPgSQL.ExecuteSQL(sql);

                return kqcd;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Update74206Chandoancuoi()
        {
            try
            {
                // Applies only to that Mabvbh and to inpatient case numbers starting with "N";
                // otherwise the method does nothing.
                if (CommonHis.Mabvbh != "74206") return;
                if (maba.IsEmpty() || !maba.startsWith("N")) return;

                var sql = "";
                sql += " UPDATE current.bnnoitru ";
                // Copies the current diagnosis columns into their XML counterparts on the same
                // row, so the export sees the latest values.
                sql += " SET kqcdoanxml=kqcdoan, maicdxml=maicd, maicdpxml=maicdp ";
                sql += " WHERE mabn=" + mabn.toPgVAR() + " AND makb=" + makb.toPgVAR() + " AND maba="+maba.toPgVAR() + "; ";

                CmdPgSQL.ExecuteSQL(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region /// Chuẩn đoán    ///
        private DataTable GetdtChandoan(Option option)
        {
          
            var sql = "";
            // If tenyhct is empty, kqcdoan is used as it is; otherwise the result is "tenyhct
            // [kqcdoan]", so "X" and "Y" become "X [Y]".
            sql += " SELECT CASE WHEN COALESCE(tenyhct,'')=''THEN kqcdoan ELSE COALESCE(tenyhct,'')||' ['||kqcdoan||']' END AS kqcdoan, ";
            sql += "        kqcdoanp,maicd,maicdp,mayhct,tenyhct,ngaykcb,manv,maphong,taikhoan ";
            sql += " FROM current.khambenh ";
            sql += " WHERE mabn=" + mabn.toPgVAR()+" AND makb="+makb.toPgVAR()+" ";
            // Exams without an ICD code are left out of the result.
            sql += "    AND COALESCE(maicd,'')<>'' ";
            // HoTro_DauTien puts the newest exam first; any other option lists exams oldest first.
            if (option.vChandoanKhambenh== Option.v_ChandoanKhambenh.HoTro_DauTien) 
                sql += " ORDER BY ngaykcb DESC ";
            else
                sql += " ORDER BY ngaykcb  ";

            return CmdPgSQL.GetDataTable(sql);

        }
        #endregion
    }
}
