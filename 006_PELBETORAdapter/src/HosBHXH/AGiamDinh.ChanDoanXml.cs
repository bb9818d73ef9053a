/*
 * Writes the diagnosis shown on printed claim records back to the database, and holds small
 * helpers for order dates and login tokens. UpdateXmlMaBenhTenBenh picks outpatient or inpatient
 * handling from loaiHSKCB. It reads the values already gathered on TONG_HOP, builds one UPDATE
 * statement and runs it once at the end. The date helpers come in pairs: a check finds an order
 * dated after NGAY_RA, and a setter moves it back to NGAY_RA. The token method posts the stored
 * credentials and reads the access token out of the JSON reply.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using static PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using RestSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// In hồ sơ, update chẩn đoán ra Xml => cập nhập mã bệnh chính, mã bệnh phụ , tên bệnh và tên bệnh phụ
        /// </summary> 
        /// <param name="IsBYPrint01">In là đã dà sát khi xác nhập hồ sơ</param>
        public void UpdateXmlMaBenhTenBenh(v_ChandoanKhambenh v_ChandoanKhambenh, bool IsUpdateChandoanXml = true, bool IsBYPrint01 = true)
        {
            // When the flag is false the method returns at once and writes nothing.
            if (IsUpdateChandoanXml == false) return;

            var strSql = "";
            // Outpatient handling needs at least one Khambenhs row. An outpatient record with no
            // exams, or any type not handled below, leaves strSql empty, so no statement runs.
            if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru && TONG_HOP.Khambenhs.Any())
            {
                // This runs before any Psdangky_Print01 value is read, so the update uses whatever
                // values that call leaves there.
                ChangeICDWhenPrint01(v_ChandoanKhambenh, null);

                // The lowest status decides the outcome. With statuses 0, 1 and 1 the minimum is
                // 0, so the statement also sets tinhtrang = 1.
                decimal tinhtrang = TONG_HOP.Khambenhs.Min(x => x.tinhtrang);
                // Element 0 is stored as the code and element 1 as the name; both are written to
                // mayhct and tenyhct further down.
                var yhct = FindYHCT_FOR_XML(TONG_HOP.Psdangky_Print01.maicd);
                TONG_HOP.mayhct = yhct[0];
                TONG_HOP.tenyhct = yhct[1];
                strSql = "";
                strSql += " UPDATE current.psdangky SET ";
                strSql += "  maicd = " + TONG_HOP.Psdangky_Print01.maicd.toPgVAR() + ", ";
                //Nếu là mã lao hoặc chóng mặt thì giữ nguyên
                strSql += "  kqcdoan = CASE WHEN UPPER(kqcdoan) LIKE '" + CommonHis.KQCDOAN_LAO + "%' THEN kqcdoan ";
                // A stored kqcdoan whose upper-cased text starts with CommonHis.KQCDOAN_LAO is
                // kept as it is; any other value is replaced.
                strSql += "                 ELSE " + TONG_HOP.Psdangky_Print01.kqcdoan.toPgVAR() + " END, ";
                strSql += "  maicdp = " + TONG_HOP.Psdangky_Print01.maicdp.toPgVAR() + " ";

                if (IsBYPrint01)
                {
                    // A null print count is treated as 0, so the first print stores 1. ngayinphieu
                    // is set only when it is still empty, so it keeps the first print time.
                    strSql += "  ,dain = COALESCE(dain,0)+1 ";
                    strSql += "  ,ngayinphieu = CASE WHEN ngayinphieu IS NULL THEN LOCALTIMESTAMP ELSE ngayinphieu END ";
                    // Khi thanh toán là cập nhập tình trạng thành đã khám xong
                    if (tinhtrang == 0) strSql += "  ,tinhtrang = 1 ";

                    // This fills madv_inphieu only when it is null or empty. Single quotes are
                    // doubled so the value stays a valid SQL literal, and a null value becomes ''.
                    strSql += "  ,madv_inphieu = CASE WHEN COALESCE(madv_inphieu,'')='' THEN '" + ("" + TONG_HOP.madv_inphieu).Replace("'", "''") + "' ELSE madv_inphieu END ";
                    // The account column is filled only when a login exists; otherwise it is left
                    // untouched.
                    if (CommonHis.LoginHis.IsNotNull())
                    {
                        strSql += "  ,taikhoan_inphieu = CASE WHEN COALESCE(taikhoan_inphieu,'')='' THEN '" + ("" + CommonHis.LoginHis.taikhoanlv).Replace("'", "''") + "' ELSE taikhoan_inphieu END ";
                    }
                }
                strSql += "  ,mayhct = " + TONG_HOP.mayhct.toPgVAR() + " ";
                strSql += "  ,tenyhct = " + TONG_HOP.tenyhct.toPgVAR() + " ";
                // The update is limited to the row matching the printed registration's mabn and
                // makb.
                strSql += " WHERE    mabn=" + TONG_HOP.Psdangky_Print01.mabn.toPgVAR() + " ";
                strSql += "      AND makb=" + TONG_HOP.Psdangky_Print01.makb.toPgVAR() + " ";
                strSql += " ; ";

            }
            else if (loaiHSKCB == v_LoaiHoSoKCB.NoiTru || loaiHSKCB == v_LoaiHoSoKCB.NoiTru_Extent)
            {
                // The main code starts from bnnoitru_maicd. When a traditional-medicine code
                // exists and system_xml421yhct is 2, that code is used instead.
                TONG_HOP.Bnnoitru_Print01.maicdxml = TONG_HOP.bnnoitru_maicd;

                TONG_HOP.Bnnoitru_Print01.kqcdoanxml = "";
                TONG_HOP.Bnnoitru_Print01.maicdpxml = "";
                if (TONG_HOP.mayhct.IsNotEmpty() && TONG_HOP.system_xml421yhct == 2)
                    TONG_HOP.Bnnoitru_Print01.maicdxml = TONG_HOP.mayhct;
                var bn1 = new bnnoitru()
                {
                    maicd = TONG_HOP.bnnoitru_maicd,
                    maicdp = TONG_HOP.bnnoitru_maicdp,
                    kqcdoan = TONG_HOP.bnnoitru_kqcdoan,
                    kqcdoanp = TONG_HOP.bnnoitru_kqcdoanp,
                    mayhct = TONG_HOP.mayhct,
                    tenyhct = TONG_HOP.tenyhct,
                };
                string kqcd = GhepTenchandoan(bn1); ;

                // Names come from treatment records, service details and drug details, in that
                // order. Each list is joined with ';' and followed by ';', then merged with the
                // main text kqcd.
                TONG_HOP.Bnnoitru_Print01.kqcdoanxml = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(kqcd, TONG_HOP.Qtdieutris.Select(x => GhepTenchandoan(x)).toJoin(";") + ";" + TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Select(x => GhepTenchandoan(x)).toJoin(";") + ";" + TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Select(x => GhepTenchandoan(x)).toJoin(";") + ";", kqcd);
                // The secondary codes are gathered the same way, with maicdxml passed as the main
                // code and an empty first argument.
                TONG_HOP.Bnnoitru_Print01.maicdpxml = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd("", TONG_HOP.Qtdieutris.Select(x => GhepMachandoan(x)).toJoin(";") + ";" + TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Select(x => GhepMachandoan(x)).toJoin(";") + ";" + TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Select(x => GhepMachandoan(x)).toJoin(";") + ";", TONG_HOP.Bnnoitru_Print01.maicdxml);
                strSql = "";
                strSql += " UPDATE current.bnnoitru SET ";

                string ttkq = TONG_HOP.Bnnoitru_Print01.kqcdoanxml;
                // For this Mabvbh, the kqcdoanxml column gets only the main and secondary text, so
                // 'A' and 'B' give 'A;B'. Bnnoitru_Print01 keeps the merged value.
                if (CommonHis.Mabvbh == "74206")
                {
                    ttkq = bn1.kqcdoan;
                    if (bn1.kqcdoanp.IsNotEmpty())
                        ttkq += ";" + bn1.kqcdoanp;
                }

                strSql += "  maicdxml = " + TONG_HOP.Bnnoitru_Print01.maicdxml.toPgVAR() + ", ";
                strSql += "  kqcdoanxml = " + ttkq.toPgVAR() + ", ";
                strSql += "  maicdpxml = " + TONG_HOP.Bnnoitru_Print01.maicdpxml.toPgVAR() + " ";



                // The inpatient row is found by mabn, makb and maba together.
                strSql += " WHERE    mabn=" + TONG_HOP.Bnnoitru_Print01.mabn.toPgVAR() + " ";
                strSql += "      AND makb=" + TONG_HOP.Bnnoitru_Print01.makb.toPgVAR() + " ";
                strSql += "      AND maba=" + TONG_HOP.Bnnoitru_Print01.maba.toPgVAR() + " ";
                strSql += " ; ";

            }

            if (strSql.IsNotEmpty()) ClsPostgres.CmdPgSQL.ExecuteSQL(strSql, (Hashtable)null);
        }
        #region Update Chẩn đoán xml=> Update Số Ngày

        /// <summary>
        /// Both dates are compared as numbers, so an order dated after NGAY_RA gives true.
        /// </summary>
        private bool CheckNgayraCd130(CHI_TIET_THUOC x) => x.NGAY_YL.toDecimal() > TONG_HOP.NGAY_RA.toDecimal();
        private void SetNgayraCd130(CHI_TIET_THUOC x)
        {
            x.NGAY_YL = TONG_HOP.NGAY_RA;
        }
        private bool CheckNgayraCd130(CHI_TIET_DVKT x) => x.NGAY_YL.toDecimal() > TONG_HOP.NGAY_RA.toDecimal();
        private void SetNgayraCd130(CHI_TIET_DVKT x)
        {
            x.NGAY_YL = TONG_HOP.NGAY_RA;
        }

        #endregion



        /// <summary>
        /// The request posts the username and password as a JSON body to loginPath.
        /// </summary>
        private string layTokenQuaStringJSONLaToken()
        {
            RestRequest request = new RestRequest(loginPath, Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddJsonBody(new Dictionary<string, string>
            { { "username", username }, { "password", password } });

            IRestResponse response = client.Execute(request);
            // The token is read from data.access_token in the response body and returned as it is.
            string h = Fetch.GetValueJSONByPathForce(response.Content, "data.access_token");
            return h;
        }
    }
}
