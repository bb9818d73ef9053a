/*
 * Builds PostgreSQL text fragments (MA_LK column, FROM, WHERE, filters on alias cd, gender CASE)
 * for loading one patient's record. The record type in loaiHSKCB and the load type in loaiLoadBN
 * select each fragment, and the patient keys mabn, makb and maba are spliced in through toPgVAR.
 * The fragments must agree on the table aliases dk, nt and ttcon, and xSQLBENHNHAN_Only_MA_LK
 * joins them in SELECT, FROM, WHERE order. The rest picks diagnosis codes and names into TONG_HOP
 * from exam, service and drug records, and writes warning entries to the log.
 */
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.BHXH;
using System;
using System.Data;
using System.Reflection;
using System.Linq;
using DevExpress.XtraReports.UI;

using PELBETOR.ClsPostgres;
using PELBETOR.SQLPg;
using PELBETOR.Common;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosBHXH.EBKChiPhiKCB;
using static PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using System.ServiceModel;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        #region private SQL For Load XML

        /// <summary>
        /// Every piece starts with " AND", so the caller must already have opened a WHERE on alias
        /// cd. For BHYT, AD00_ALL or Null only needs bhyt = 1, and any other load target also needs
        /// giabh &gt; 0. THU_PHI needs thanhtien &gt; 0, and any other load type adds no money
        /// filter.
        /// </summary>
        private string createSQLWhereLoaiHSKCBOfxSQLCLS()
        {
            string mySQL = "";
            mySQL += "     AND cd.mabn = " + mabn.toPgVAR();


            if (loaiLoadBN == v_LoadBenhNhan.BHYT)
            {
                if (vLoadDataFor == v_LoadDataFor.AD00_ALL || vLoadDataFor == v_LoadDataFor.Null)
                {
                    mySQL += " AND cd.bhyt = 1 ";
                }
                else
                {
                    mySQL += " AND COALESCE(cd.giabh,0) > 0 AND cd.bhyt = 1 ";
                }
            }
            else if (loaiLoadBN == v_LoadBenhNhan.THU_PHI)
            {
                mySQL += " AND COALESCE(cd.thanhtien,0) > 0 ";
            }
            switch (loaiHSKCB)
            {
                case v_LoaiHoSoKCB.NgoaiTru:
                    mySQL += " AND cd.noitru = 0  ";
                    // Outpatient rows are those with no maba, or with a maba starting with 'N' and
                    // bant = 1. This is the opposite of DieuDuongTu9H below, which takes 'N' rows
                    // with bant = 0.
                    mySQL += " AND (COALESCE(cd.maba,'') = '' OR (substring(COALESCE(cd.maba,'') from 1 for 1) = 'N' AND cd.bant = 1)) ";
                    mySQL += " AND cd.makb = " + makb.toPgVAR();
                    break;
                case v_LoaiHoSoKCB.DieuDuong:
                    mySQL += " AND cd.maba = " + maba.toPgVAR();
                    mySQL += " AND COALESCE(cd.noitru,0) = 0 ";
                    break;
                case v_LoaiHoSoKCB.DieuDuongTu9H:
                    mySQL += " AND cd.noitru = 0  ";
                    mySQL += " AND substring(COALESCE(cd.maba,'') from 1 for 1) = 'N' AND cd.bant = 0 ";
                    mySQL += " AND cd.maba = " + maba.toPgVAR();
                    break;
                case v_LoaiHoSoKCB.Noitru:
                    mySQL += " AND cd.noitru = 1  ";
                    // Noitru takes only maba values that do not start with 'N', so it never
                    // overlaps the 'N' cases above.
                    mySQL += " AND substring(COALESCE(cd.maba,'') from 1 for 1) <> 'N'  ";
                    mySQL += " AND cd.maba = " + maba.toPgVAR();
                    // toacon = 0 is only forced under these decision settings. Under any other
                    // setting, rows of every toacon value for this maba are kept.
                    if (quyet_dinh == v_QuyetDinh.Y43
                        || vQuyetDinh4210Tachthe == v_QuyetDinh4210Tachthe.v_QuyetDinh4210Tachthe_NoTachThe
                        || vQuyetDinh4210Tachthe == v_QuyetDinh4210Tachthe.v_QuyetDinh4210Tachthe_UseTachThe)
                        mySQL += " AND cd.toacon = 0 ";
                    break;
                case v_LoaiHoSoKCB.ToaConBH2:
                    mySQL += " AND cd.noitru = 1  ";
                    mySQL += " AND substring(COALESCE(cd.maba,'') from 1 for 1) <> 'N'  ";
                    mySQL += " AND cd.maba = " + maba.toPgVAR();
                    // toacon 2 marks ToaConBH2 and toacon 1 marks ToaConXuatVien. Both narrow the
                    // rows to the child key held in mabattconbh2.
                    mySQL += " AND cd.toacon = 2 ";
                    mySQL += " AND cd.macon = " + mabattconbh2.toPgVAR();
                    break;
                case v_LoaiHoSoKCB.ToaConXuatVien:
                    mySQL += " AND cd.noitru = 1  ";
                    mySQL += " AND substring(COALESCE(cd.maba,'') from 1 for 1) <> 'N'  ";
                    mySQL += " AND cd.maba = " + maba.toPgVAR();
                    mySQL += " AND cd.toacon = 1 ";
                    mySQL += " AND cd.macon = " + mabattconbh2.toPgVAR();
                    break;
                default:
                    // An unknown record type adds a condition that is always false, so the query
                    // returns no rows instead of every row for the patient.
                    mySQL += " AND 1 = 0 ";
                    break;
            }
            return mySQL;
        }

        /// <summary>
        /// Maps gioitinh 0 to 2, 1 to 1, and anything else, NULL included, to 3. The trailing comma
        /// means another select column must follow.
        /// </summary>
        private string xCreateSQLGIOITINH()
        {
            string s = "";

            s += " CAST ((";
            s += "        CASE WHEN bn.gioitinh = 0 THEN 2 ";
            s += "             WHEN bn.gioitinh = 1 THEN 1 ";
            s += "             ELSE 3 END ";
            s += "       ) AS decimal) AS GIOI_TINH, ";

            return s;
        }
        /// <summary>
        /// Uses the row's mabvkb when it is non-empty, and otherwise the literal mabvbh, which is
        /// placed inside quotes without toPgVAR.
        /// </summary>
        private string xMA_LK_mabvkb(string alias) => " CASE WHEN COALESCE(" + alias + ".mabvkb,'')<>'' THEN COALESCE(" + alias + ".mabvkb,'') ELSE '" + mabvbh + "' END ";
        /// <summary>
        /// Joins the hospital code and the key fields with '_', for example H_Y_M_BN_KB for an
        /// outpatient. Inpatient types use the discharge year and month (namrv, thangrv) and add
        /// nt.maba, and child types add ttcon.maba instead. Any other type adds nothing, which
        /// leaves the SELECT without MA_LK.
        /// </summary>
        public string xCreateSQLMaLK(v_LoaiHoSoKCB vLoaiHoSoKCB, v_LoadBenhNhan vLoadBenhNhan)
        {
            string s = "";
            if (vLoaiHoSoKCB == v_LoaiHoSoKCB.NgoaiTru)
            {
                s += " " + xMA_LK_mabvkb("dk") + "||'_'||COALESCE(dk.namkt,'')||'_'||COALESCE(dk.thangkt,'')||'_'||COALESCE(dk.mabn,'')||'_'||COALESCE(dk.makb,'') AS MA_LK, ";
            }
            else if (vLoaiHoSoKCB == v_LoaiHoSoKCB.DieuDuong)
            {
                s += " " + xMA_LK_mabvkb("nt") + "||'_'||COALESCE(nt.namkt,'')||'_'||COALESCE(nt.thangkt,'')||'_'||COALESCE(nt.mabn,'')||'_'||COALESCE(nt.makb,'') AS MA_LK, ";
            }
            else if (vLoaiHoSoKCB == v_LoaiHoSoKCB.DieuDuongTu9H || vLoaiHoSoKCB == v_LoaiHoSoKCB.Noitru)
            {
                s += " " + xMA_LK_mabvkb("nt") + "||'_'||COALESCE(nt.namrv,'')||'_'||COALESCE(nt.thangrv,'')||'_'||COALESCE(nt.mabn,'')||'_'||COALESCE(nt.makb,'')||'_'||COALESCE(nt.maba,'') AS MA_LK, ";
            }
            else if (vLoaiHoSoKCB == v_LoaiHoSoKCB.ToaConBH2 || vLoaiHoSoKCB == v_LoaiHoSoKCB.ToaConXuatVien)
            {
                s += " " + xMA_LK_mabvkb("nt") + "||'_'||COALESCE(nt.namrv,'')||'_'||COALESCE(nt.thangrv,'')||'_'||COALESCE(nt.mabn,'')||'_'||COALESCE(nt.makb,'')||'_'||COALESCE(ttcon.maba,'') AS MA_LK, ";
            }
            return s;
        }

        /// <summary>
        /// The aliases here must match those used by xCreateSQLMaLK and xCreateSQLWHERE. An
        /// unlisted type returns an empty string.
        /// </summary>
        public string xCreateSQLFrom(v_LoaiHoSoKCB vLoaiHoSoKCB)
        {
            string s = "";
            switch (vLoaiHoSoKCB)
            {
                case v_LoaiHoSoKCB.NgoaiTru:
                    s += " FROM current.psdangky AS dk ";
                    break;
                case v_LoaiHoSoKCB.Noitru:
                case v_LoaiHoSoKCB.DieuDuongTu9H:
                case v_LoaiHoSoKCB.DieuDuong:
                    s += " FROM current.bnnoitru AS nt ";
                    break;
                case v_LoaiHoSoKCB.ToaConBH2:
                case v_LoaiHoSoKCB.ToaConXuatVien:
                    s += " FROM current.bnnoitru AS nt ";
                    // A child row is linked to its mother's inpatient row through mabn, makb and
                    // maba. Child rows flagged xoa are left out.
                    s += " INNER JOIN current.ttcon AS ttcon ON ttcon.mabnme = nt.mabn AND ttcon.makbme = nt.makb AND ttcon.mabame = nt.maba ";
                    s += "                                  AND ttcon.xoa  = 0  ";
                    break;
            }
            return s;
        }

        public string xCreateSQLWHERE()
        {
            string s = "";
            // The branch is chosen by the instance field loaiHSKCB, so the type passed to
            // xCreateSQLFrom must be the same or the aliases will not match.
            if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru)//NT
            {
                s += " WHERE 1 = 1 ";
                s += "     AND dk.mabn = " + mabn.toPgVAR() + "  ";
                s += "     AND dk.makb = " + makb.toPgVAR();
                if (loaiLoadBN == v_LoadBenhNhan.BHYT)
                {
                    // For BHYT, a row needs a non-empty card number and ptthu other than 100.
                    s += " AND COALESCE(dk.mathe,'') <> '' ";
                    s += " AND COALESCE(dk.ptthu,0) <> 100 ";
                }
            }
            else if (loaiHSKCB == v_LoaiHoSoKCB.DieuDuongTu9H || loaiHSKCB == v_LoaiHoSoKCB.Noitru || loaiHSKCB == v_LoaiHoSoKCB.DieuDuong)
            {
                s += " WHERE 1 = 1 ";
                s += "     AND nt.mabn = " + mabn.toPgVAR();
                s += "     AND nt.maba = " + maba.toPgVAR();
                if (loaiLoadBN == v_LoadBenhNhan.BHYT)
                {
                    s += " AND COALESCE(nt.mathe,'') <> '' ";
                    s += " AND COALESCE(nt.ptthu,0) <> 100 ";
                }
                // DieuDuongTu9H requires namvien = 0, while Noitru and DieuDuong require namvien =
                // 1.
                s += string.Format(" AND COALESCE(nt.namvien,0) = {0} ", loaiHSKCB == v_LoaiHoSoKCB.DieuDuongTu9H ? 0 : 1);
            }
            else if (loaiHSKCB == v_LoaiHoSoKCB.ToaConBH2 || loaiHSKCB == v_LoaiHoSoKCB.ToaConXuatVien)
            {
                s += " WHERE 1 = 1 ";
                s += "     AND nt.mabn = " + mabn.toPgVAR();
                s += "     AND nt.maba = " + maba.toPgVAR();
                if (loaiLoadBN == v_LoadBenhNhan.BHYT)
                {
                    s += " AND COALESCE(nt.mathe,'') <> '' ";
                    s += " AND COALESCE(nt.ptthu,0) <> 100 ";
                    // For child records, the child's own card number and ptthu are checked as well
                    // as the mother's.
                    s += " AND COALESCE(ttcon.mathe,'') <> '' ";
                    s += " AND COALESCE(ttcon.ptthu,0) <> 100 ";
                }
            }
            return s;

        }

        /// <summary>
        /// Only Noitru gives SQL, and other types return "". It lists discharged inpatients
        /// (namvien = 1, ravien &lt;&gt; 0) with a card and ptthu other than 100 whose nam_qt or
        /// thang_qt is still empty, discharged between tuNgay and denNgay inclusive.
        /// </summary>
        public string xSQLMissingXml(v_LoaiKCB vLoaiHoSo, DateTime tuNgay, DateTime denNgay)
        {
            string mysql = "";
            if (vLoaiHoSo == v_LoaiKCB.Noitru)
            {
                // Column aliases come from HoSoInfo property names, so the rows map onto that
                // type. mabattconbh2 is returned empty.
                mysql += " SELECT  nt.mabn, nt.makb, nt.maba,'' AS " + PELBETOR.Common.O2.OfName<HoSoInfo>(EHosoInfo, x => x.mabattconbh2) + ", ";
                mysql += "          " + v_LoaiHoSoKCB.Noitru.toVString().toPgVAR() + " AS " + PELBETOR.Common.O2.OfName<HoSoInfo>(EHosoInfo, x => x.LoaiHoSoKCB) + " ";
                mysql += xCreateSQLFrom(v_LoaiHoSoKCB.Noitru);
                mysql += " WHERE COALESCE(nt.namvien,0) = 1 AND COALESCE(nt.ravien,0) <> 0 ";
                mysql += "     AND COALESCE(nt.mathe,'') <> '' ";
                mysql += "     AND COALESCE(nt.ptthu,0) <> 100 ";
                mysql += "     AND (COALESCE(nt.nam_qt,'') = '' OR COALESCE(nt.thang_qt,'')='') ";
                mysql += "     AND " + GenerateCommon.CreateSQLCompareOnFieldDate(tuNgay, "nt.ngayrv", v_Compare.GE_NgayBD) + " ";
                mysql += "     AND " + GenerateCommon.CreateSQLCompareOnFieldDate(denNgay, "nt.ngayrv", v_Compare.LE_NgayKT) + " ";
            }
            return mysql;
        }

        /// <summary>
        /// pMaKB is compared with nt.maba. The method returns true when at least one row for the
        /// patient has toangoaitru = 1 and namvien = 1.
        /// </summary>
        private bool CheckToaXuatVien(string pMaBN, string pMaKB, v_LoadBenhNhan pLoadBN)
        {
            string mySQL = "";
            mySQL += " SELECT maba ";
            mySQL += " FROM current.bnnoitru AS nt ";
            mySQL += " WHERE   nt.mabn =  " + pMaBN.toPgVAR() + " AND nt.maba = " + pMaKB.toPgVAR() + " ";
            mySQL += "     AND nt.toangoaitru = 1 ";
            mySQL += "     AND nt.namvien = 1 ";
            mySQL += " LIMIT 1; ";
            return CmdPgSQL.GetString(mySQL).IsNotEmpty();


        }

        #endregion

        /// <summary>
        /// The version string is read once and then cached in fExecutingAssemblyVersion.
        /// </summary>
        private string ExecutingAssemblyVersion
        {
            get
            {
                if (fExecutingAssemblyVersion.IsEmpty())
                {
                    fExecutingAssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                return fExecutingAssemblyVersion;
            }
        }
        /// <summary>
        /// Writes a log entry with the account, record type, load target, a fixed "1", the text and
        /// the assembly version. Any failure is rethrown with this method's tag added.
        /// </summary>
        private void WarnXML4750(string pNoidung, string pTacVu = "[Cảnh báo] - Xuất XML4750")
        {
            try
            {
                string v1 = taikhoanlv;
                string v2 = this.loaiHSKCB.toVString();
                string v3 = this.vLoadDataFor.toVString();
                string v4 = "1";
                CmdPgSQL.GhiNhatKy(v1, v2, pTacVu, v3, v4, pNoidung, ExecutingAssemblyVersion);
            }
            catch (Exception ex)
            {
                throw ex.AddString("PELBETOR.Adapter.HosBHXH.AGiamDinh.Ghinhatky");
            }
        }
        #region Bien Luu
        /// <summary>
        /// The MA_LK fragment ends with a comma, so the constant chuan_sql column is needed to
        /// close the select list before FROM.
        /// </summary>
        public string xSQLBENHNHAN_Only_MA_LK()
        {

            string mySQL = " SELECT ";
            mySQL += xCreateSQLMaLK(loaiHSKCB, loaiLoadBN);
            mySQL += " '' AS chuan_sql ";
            mySQL += xCreateSQLFrom(loaiHSKCB);
            mySQL += xCreateSQLWHERE();
            return mySQL;
        }
        /*For XML*/
        private void ChangeXmlMaBenhTenBenh()
        {
            // Outpatients take the psdangky diagnosis fields, and Noitru and DieuDuongTu9H take
            // the bnnoitru XML fields. Other types keep whatever TONG_HOP already holds.
            if (this.loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru)
            {
                TONG_HOP.MA_BENH = TONG_HOP.psdangky_maicd;
                TONG_HOP.TEN_BENH = TONG_HOP.psdangky_kqcdoan;
                TONG_HOP.MA_BENHKHAC = TONG_HOP.psdangky_maicdp;
            }
            else if (this.loaiHSKCB == v_LoaiHoSoKCB.Noitru || this.loaiHSKCB == v_LoaiHoSoKCB.DieuDuongTu9H)
            {
                TONG_HOP.MA_BENH = TONG_HOP.bnnoitru_maicdxml;
                TONG_HOP.TEN_BENH = TONG_HOP.bnnoitru_kqcdoanxml;
                TONG_HOP.MA_BENHKHAC = TONG_HOP.bnnoitru_maicdpxml;
            }
            TONG_HOP.TEN_BENH = TONG_HOP.TEN_BENH.AddCDDATAIfNotExist();
            // Removes every space from the secondary codes, then trims ';' from both ends with
            // trimStartEndForce.
            TONG_HOP.MA_BENHKHAC = TONG_HOP.MA_BENHKHAC.ReplaceCaseInsensitive(" ", "").trimStartEndForce(";");
        }
        #endregion
        /// <summary>
        /// Reads the properties by name through O.GetValueProperty, so it works on exam, service
        /// and drug records alike, and null input gives "". In modes 1 and 2, a non-empty tenyhct
        /// gives "tenyhct [kqcdoan];kqcdoanp". Otherwise the result is "kqcdoan;kqcdoanp".
        /// </summary>
        private string GhepTenchandoan(object objInput)
        {
            const int TIME_ONLY_YHOC = 1/*Chi Y hoc*/;
            const int TIME_BOTH_YHCT = 2/*YHHD-YHCT*/;
            if (objInput.IsNull()) return "";
            if (this.TONG_HOP.system_xml421yhct == TIME_ONLY_YHOC/*Chi Y hoc*/
            || this.TONG_HOP.system_xml421yhct == TIME_BOTH_YHCT/*YHHD-YHCT*/)
            {
                if (O.GetValueProperty(objInput, "tenyhct")?.ToString().IsNotEmpty() == true)
                    return O.GetValueProperty(objInput, "tenyhct")?.ToString() + $" [{O.GetValueProperty(objInput, "kqcdoan")}]" + $";" + O.GetValueProperty(objInput, "kqcdoanp")?.ToString();
                else
                    return O.GetValueProperty(objInput, "kqcdoan")?.ToString() + ";" + O.GetValueProperty(objInput, "kqcdoanp")?.ToString();
            }
            else
            {
                return O.GetValueProperty(objInput, "kqcdoan")?.ToString() + ";" + O.GetValueProperty(objInput, "kqcdoanp")?.ToString();
            }
        }
        /// <summary>
        /// Gives "maicd;maicdp", and only mode 2 appends ";mayhct".
        /// </summary>
        private string GhepMachandoan(object objInput)
        {
            const int TIME_BOTH_YHCT = 2/*YHHD-YHCT*/;
            if (objInput.IsNull()) return "";

            var result = O.GetValueProperty(objInput, "maicd")?.ToString() + ";" + O.GetValueProperty(objInput, "maicdp")?.ToString();
            if (this.TONG_HOP.system_xml421yhct == TIME_BOTH_YHCT/*YHHD-YHCT*/)
                result += ";" + O.GetValueProperty(objInput, "mayhct")?.ToString();
            return result;
        }
        /// <summary>
        /// Mode 2 prefers the record's mayhct when it is non-empty, and otherwise falls back to
        /// maicd.
        /// </summary>
        private void Set_Psdangky_Print01_maicd(khambenh curKhambenh)
        {
            const int TIME_BOTH_YHCT = 2/*YHHD-YHCT*/;
            if (this.TONG_HOP.system_xml421yhct == TIME_BOTH_YHCT/*YHHD-YHCT*/ && curKhambenh.mayhct.IsNotEmpty())
                this.TONG_HOP.Psdangky_Print01.maicd = curKhambenh.mayhct;
            else
                this.TONG_HOP.Psdangky_Print01.maicd = curKhambenh.maicd;

        }
        /// <summary>
        /// Forwards to the overload with IsBYPrint01 set to true.
        /// </summary>
        public void UpdateXmlMaBenhTenBenh(v_ChandoanKhambenh v_ChandoanKhambenh, bool IsUpdateChandoanXml = true)
        {
            this.UpdateXmlMaBenhTenBenh(v_ChandoanKhambenh: v_ChandoanKhambenh, IsUpdateChandoanXml: IsUpdateChandoanXml, IsBYPrint01: true);
        }
        public void ChangeICDWhenPrint01(v_ChandoanKhambenh v_ChandoanKhambenh, EBKChiPhiKCB bkChiphi = null)
        {
            // Only exam records with a main ICD take part, ordered by ngaykcb, so LastRecord picks
            // the latest such visit and any other value picks the earliest.
            var listkhambenh = TONG_HOP.Khambenhs.Where(x => x.maicd.IsNotEmpty()).OrderBy(x => x.ngaykcb);
            var curKhambenh = v_ChandoanKhambenh == v_ChandoanKhambenh.LastRecord ? listkhambenh.LastOrNew() : listkhambenh.FirstOrNew();
            Set_Psdangky_Print01_maicd(curKhambenh);

            string kqcdoan1 = GhepTenchandoan(curKhambenh);
            // The name text passes the chosen record's text as the main part and every exam,
            // service and drug text as the pool. Each list is joined by ';' and ends with ';'.
            TONG_HOP.Psdangky_Print01.kqcdoan = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(kqcdoan1,
                    this.TONG_HOP.Khambenhs.Select(x => GhepTenchandoan(x)).toJoin(";") + ";"
                    + this.TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Select(x => GhepTenchandoan(x)).toJoin(";") + ";"
                    + this.TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Select(x => GhepTenchandoan(x)).toJoin(";") + ";"
                    , kqcdoan1
                    );

            // The codes do the same with an empty main part, using the main code chosen by
            // Set_Psdangky_Print01_maicd.
            TONG_HOP.Psdangky_Print01.maicdp = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd("",
                 this.TONG_HOP.Khambenhs.Select(x => GhepMachandoan(x)).toJoin(";") + ";"
                 + this.TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Select(x => GhepMachandoan(x)).toJoin(";") + ";"
                 + this.TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Select(x => GhepMachandoan(x)).toJoin(";") + ";"
               , TONG_HOP.Psdangky_Print01.maicd
                   );
            this.TONG_HOP.MA_BENHKHAC = this.TONG_HOP.MA_BENHKHAC.trimStartEndForce(" ");
            // The Print01 values become both the XML fields and the psdangky fields, so later
            // reads of either set agree.
            TONG_HOP.MA_BENH = TONG_HOP.Psdangky_Print01.maicd;
            TONG_HOP.MA_BENHKHAC = TONG_HOP.Psdangky_Print01.maicdp;
            TONG_HOP.TEN_BENH = TONG_HOP.Psdangky_Print01.kqcdoan;

            TONG_HOP.psdangky_maicd = TONG_HOP.Psdangky_Print01.maicd;
            TONG_HOP.psdangky_maicdp = TONG_HOP.Psdangky_Print01.maicdp;
            TONG_HOP.psdangky_kqcdoan = TONG_HOP.Psdangky_Print01.kqcdoan;

            TONG_HOP.madv_inphieu = curKhambenh.madv;
            if (bkChiphi.IsNotNull())
            {
                bkChiphi.PhanHanhChanh.MA_BENH = TONG_HOP.MA_BENH;
                // The statement gets only the chosen record's own text, kqcdoan1, not the joined
                // text stored in TEN_BENH.
                bkChiphi.PhanHanhChanh.TEN_BENH = kqcdoan1;
                bkChiphi.PhanHanhChanh.MA_BENH_KEM_THEO = TONG_HOP.MA_BENHKHAC;
            }
        }
        /// <summary>
        /// Among exam records with a non-empty mayhct, prefers the first whose maicd equals
        /// icdchinh, and otherwise takes the first one. The result is [mayhct, tenyhct], and both
        /// are "" when no record qualifies.
        /// </summary>
        public string[] FindYHCT_FOR_XML(string icdchinh)
        {
            string mayhct = "";
            string tenyhct = "";
            if (this.TONG_HOP.Khambenhs.IsNotNullAndAny())
            {
                var listkhambenh = this.TONG_HOP.Khambenhs.Where(x => x.mayhct.IsNotEmpty());
                if (listkhambenh.Any())
                {
                    var curKhambenh = listkhambenh.First();
                    var listchinh = listkhambenh.Where(x => x.maicd == icdchinh);
                    if (listchinh.Any())
                    {
                        curKhambenh = listchinh.First();
                    }
                    mayhct = curKhambenh.mayhct;
                    tenyhct = curKhambenh.tenyhct;
                }

            }
            return new string[] { mayhct, tenyhct };
        }
    }
}
