/*
 * Builds the PostgreSQL text of a single SELECT of patient and visit columns for one record, using
 * one of three column layouts chosen by loaiHSKCB. Outpatient records read the registration table
 * dk, the three inpatient-type records read nt (with dk joined for a few fields), and the two
 * child record types read ttcon next to the mother's nt row. Each branch appends, in this order,
 * its column list, the FROM fragment from xCreateSQLFrom, its own LEFT JOINs to lookup tables, and
 * the WHERE fragment from xCreateSQLWHERE. The class state it reads (loaiHSKCB, loaiLoadBN,
 * quyet_dinh, vQuyetDinh4210Tachthe, mabvbh, mabn, makb, maba, mabattconbh2) is spliced straight
 * into the text, so it must be set before the call. The T_ money totals are the constant 0 in
 * every branch.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    { 
        #region GET SQL BENHNHAN
        /// <summary>
        /// Returns the query as one string and runs nothing. The three branches read each output
        /// alias from different tables but share most alias names, so a column added to one branch
        /// usually needs its counterpart in the other two. If loaiHSKCB matches no branch, the
        /// result holds only the leading columns built before the first if, with no FROM or WHERE.
        /// </summary>
        public string xSQLBENHNHAN()
        {
            // Every fragment starts with its own leading spaces, so pieces joined by += never run
            // together, for example " SELECT " followed by the key columns.
            string q = "";

            // Address expression used for DIA_CHI in all three branches. When bn.noict is NULL or
            // empty the row falls back to bn.diachi, otherwise noict wins. For example, noict NULL
            // with diachi 'X' gives 'X', and noict 'Y' gives 'Y' whatever diachi holds.
            string diachi = @" CASE WHEN COALESCE(bn.noict,'')='' THEN COALESCE(bn.diachi,'') ELSE COALESCE(bn.noict,'') END ";

            q += @" SELECT ";
            // Key columns from xCreateSQLMaLK, chosen by loaiHSKCB and loaiLoadBN. The text is
            // placed between SELECT and MA_CSKCB, so for the list to stay valid it must be empty
            // or end with a comma.
            q += xCreateSQLMaLK(loaiHSKCB, loaiLoadBN);
            q += "       '" + mabvbh + "' AS MA_CSKCB,";
            q += "       CAST(1 as decimal) AS STT, ";
            // MA_CSKCB, STT and MA_BN are common to all layouts. MA_BN is empty rather than NULL
            // when the bn join finds no row.
            q += "       COALESCE(bn.mabn,'') AS MA_BN,";
            // Outpatient layout. dk holds the visit, and NGAY_VAO and NGAY_RA come from its
            // registration and print times, so this branch has no length-of-stay arithmetic.
            if (loaiHSKCB == v_LoaiHoSoKCB.HoSoNgoaiTru)
            {
                q += "       " + addCDDATA("bn.holot||' '||bn.ten") + " AS HO_TEN,";
                // With the from-01072017 decision, a year-only birth (namsinh = 1) is padded to
                // YYYY0101. With any other decision it is emitted as the four-digit year alone.
                // Full births use YYYYMMDD either way.
                if (quyet_dinh == v_QuyetDinh.HIEU_LUC_TU_01072017)
                    q += "       CASE WHEN dk.namsinh = 1 THEN TO_CHAR(bn.ngaysinh,'YYYY0101') ELSE TO_CHAR(bn.ngaysinh,'YYYYMMDD') END AS NGAY_SINH,";
                else
                    q += "       CASE WHEN dk.namsinh = 1 THEN TO_CHAR(bn.ngaysinh,'YYYY') ELSE TO_CHAR(bn.ngaysinh,'YYYYMMDD') END AS NGAY_SINH,";

                // Column fragment from xCreateSQLGIOITINH, appended as is. Because the next column
                // follows directly, its text must carry its own alias and trailing comma.
                q += @"       " + xCreateSQLGIOITINH();
                q += "       " + addCDDATA(diachi) + " AS DIA_CHI,";
                q += "       COALESCE(dk.mathe,'') AS MA_THE,";
                q += "       COALESCE(dk.mabvdk,'') AS MA_DKBD,";
                // A NULL start or end date gives an empty string instead of NULL, so the column is
                // text in every row.
                q += "       CASE WHEN dk.ngaybd ISNULL THEN '' ELSE TO_CHAR(dk.ngaybd,'YYYYMMDD') END AS GT_THE_TU, ";
                q += "       CASE WHEN dk.ngaykt ISNULL THEN '' ELSE TO_CHAR(dk.ngaykt,'YYYYMMDD') END AS GT_THE_DEN, ";
                q += "       COALESCE(dk.kqcdoan,'') AS TEN_BENH,";
                q += "       COALESCE(dk.maicd,'') AS MA_BENH,";
                q += "       COALESCE(dk.maicdp,'') AS MA_BENHKHAC,";
                // The WHEN arms are tried in order. tinhtrang = 1 gives 2, any non-zero tuyen
                // gives 3, and tuyen 0 gives 1 if tuyenbv is 3 or 4, or if the registered facility
                // equals mabvbh, or if a referral code exists. Everything else gives 4. A NULL
                // tuyen fails both the <> 0 and the = 0 tests, so unless tinhtrang is 1 it ends at
                // 4.
                q += "       CAST(CASE WHEN dk.tinhtrang = 1 THEN 2 ";
                q += "                 WHEN dk.tuyen <> 0 THEN 3 ";
                q += "                 WHEN dk.tuyen = 0 AND COALESCE(dk.tuyenbv,0) IN (3,4) THEN 1 ";
                q += "                 WHEN dk.tuyen = 0 AND (dk.mabvdk = " + mabvbh.toPgVAR() + @" OR COALESCE(dk.manoigt,'') <> '') THEN 1 ";
                q += @"                 ELSE 4 ";
                q += "            END AS decimal) AS MA_LYDO_VVIEN, ";
                q += "       COALESCE(dk.manoigt,'') AS MA_NOI_CHUYEN,";
                q += "       COALESCE(dk.manoigt,'') AS mabvchuyenden,";
                // The code is 0 when no tainan row matched or its mann is empty. Otherwise it is
                // the mapped code from dmnntn, with 0 when that lookup has no value.
                q += "       CAST((CASE WHEN COALESCE(tainan.mann,'') = '' THEN 0 ELSE COALESCE(nntainan.ma_tai_nan_cv2348,0) END) AS decimal) AS MA_TAI_NAN,";
                q += "       TO_CHAR(dk.ngaydk,'YYYYMMDDHH24MI') AS NGAY_VAO,";
                q += "       TO_CHAR(dk.ngayinphieu,'YYYYMMDDHH24MI') AS NGAY_RA,";
                // MA_LOAI_KCB, SO_NGAY_DTRI, KET_QUA_DTRI and TINH_TRANG_RV are the constant 1 for
                // outpatient visits. The T_ totals below are 0, so this query computes no amounts.
                q += "       CAST(1 as decimal) AS MA_LOAI_KCB,";
                q += "       CAST(1 as decimal) AS SO_NGAY_DTRI,";
                q += "       CAST(1 as decimal) AS KET_QUA_DTRI,";
                q += "       CAST(1 as decimal) AS TINH_TRANG_RV,";
                q += "       TO_CHAR(dk.ngayinphieu,'YYYYMMDDHH24MI') AS NGAY_TTOAN,";
                // The benefit level is the complement of ptthu: ptthu 20 gives 80, ptthu 0 gives
                // 100, and a NULL ptthu gives NULL because the subtraction is not wrapped in
                // COALESCE.
                q += "       CAST((100 - dk.ptthu) AS decimal) AS MUC_HUONG,";
                q += "       CAST((100 - dk.ptthu) AS decimal) AS MUC_HUONG_1,";
                q += "       CAST(0 as decimal) AS T_THUOC,";
                q += "       CAST(0 as decimal) AS T_VTYT,";
                q += "       CAST(0 as decimal) AS T_TONGCHI,";
                q += "       CAST(0 as decimal) AS T_BNTT,";
                q += "       CAST(0 as decimal) AS T_BHTT,";
                q += "       CAST(0 as decimal) AS T_NGUONKHAC,";
                q += "       CAST(0 as decimal) AS T_NGOAIDS,";
                q += "       COALESCE(dk.namkt,'') AS NAM_QT,";
                q += "       COALESCE(dk.thangkt,'') AS THANG_QT,";
                // The department code is taken from the unit on dk.madv_inphieu (dv). When that is
                // missing or empty it falls back to the unit on dk.madv (dv2).
                q += "       CASE WHEN COALESCE(dv.ma_khoa_cv2348,'') = '' THEN COALESCE(dv2.ma_khoa_cv2348,'') ELSE COALESCE(dv.ma_khoa_cv2348,'') END  AS MA_KHOA,";
                q += "       '" + mabvbh + "' AS MA_CSKCB,";
                q += "       COALESCE(dk.dtss,'') AS MA_KHUVUC,";
                q += "       '' AS MA_PTTT_QT,";
                // A NULL weight becomes 0. The value is rounded to two decimals and then turned
                // into text by concatenating '', so 3.456 becomes '3.46'.
                q += "       ROUND((CAST(COALESCE(dk.cannang,0) AS decimal)*1),2)||'' AS CAN_NANG,";
                q += "       COALESCE(dk.mabn,'') AS mabn, ";
                q += "       COALESCE(dk.makb,'') AS makb, ";
                q += "       COALESCE(dk.maba,'') AS maba, ";
                // tienthu is forced to 0 when tuyen is 1. The raw amount is still exported
                // separately as db_tienthu.
                q += "       CAST(" + "(CASE WHEN COALESCE(dk.tuyen,0) = 1 THEN 0 ELSE dk.tienthu END)" + " AS decimal) AS tienthu, ";
                q += "       dk.ngayinphieu AS ngayinphieu, ";
                q += "       COALESCE(dk.dain,0) AS dain, ";
                q += "       COALESCE(dk.tuyen,0) AS traituyen, ";
                q += "       COALESCE(dk.vanchuyen, 0) AS vanchuyen, ";
                // MIEN_CUNG_CT is the ngaymienct date as YYYYMMDD, or '' when NULL. Outpatient
                // rows have no end date, so MIEN_CUNG_CT_KETTHUC is a constant ''.
                q += "       CASE WHEN dk." + O2.OfName(currentObj.psdangky, x => x.ngaymienct) + " IS NULL THEN '' ELSE TO_CHAR(dk." + O2.OfName(currentObj.psdangky, x => x.ngaymienct) + @",'YYYYMMDD') END AS " + O2.OfName(Etong_hop, x => x.MIEN_CUNG_CT) + ", ";
                q += "       '' AS MIEN_CUNG_CT_KETTHUC, ";
                // mabvchuyendi is '' when the cvien join below finds no transfer row.
                q += "       COALESCE(cvien.mabv,'') AS mabvchuyendi, ";
                q += "       COALESCE(dk.madv_inphieu,'') AS madv_inphieu, ";
                q += "       COALESCE(dk.taikhoan_inphieu,'') AS taikhoan_inphieu, ";
                q += "       COALESCE(dk.maba,'') AS psdangky_maba, ";
                q += "       COALESCE(dk.bant,0) AS psdangky_bant, ";
                q += "       COALESCE(dk.namsinh,0) AS benhnhan_onlynamsinh, ";
                q += "       COALESCE(dk.ptngansach,0) AS ptngansach, ";
                q += "       COALESCE(dk.madt,'') AS madoituong, ";
                q += "       COALESCE(dk.taikhoan,'') AS tknhapbenh, ";
                q += "       dk.ngay5nam AS ngay5nam, ";
                q += "       COALESCE(dk.mayhct,'') AS mayhct, ";
                q += "       COALESCE(dk.tenyhct,'') AS tenyhct, ";
                q += "       COALESCE(dk.sdnguonkhac,0) AS sdnguonkhac, ";
                q += "       COALESCE(dk.tuyenxml,0) AS tuyenxml, ";
                q += "       COALESCE(dk.tienthu,0) AS db_tienthu, ";
                q += "       COALESCE(dk.maicd,'') AS psdangky_maicd, ";
                q += "       COALESCE(dk.maicdp,'') AS psdangky_maicdp, ";
                q += "       COALESCE(dk.kqcdoan,'') AS psdangky_kqcdoan, ";
                q += "       COALESCE(dk.thetam,0) AS thetam, ";
                q += "       COALESCE(dk.benhnhan_lao,0) AS psdangky_benhnhan_lao, ";
                q += "       COALESCE(dk.mabv_dieutri_lao,'') AS psdangky_mabv_dieutri_lao, ";
                q += "       dk.ngaychungnhan_lao AS psdangky_ngaychungnhan_lao, ";
                q += "       '' AS psdangky_kqcdoanp, ";
                // Outpatient rows carry 0 for bnnoitru_ravien and bnnoitru_bangay. The inpatient
                // layouts read these from nt.
                q += "       CAST(0 as decimal) AS bnnoitru_ravien, ";

                q += "       bn.cmnd AS dmbenhnhan_cmnd, ";
                q += "       bn.maxa AS dmbenhnhan_maxa, ";
                q += "       dmxa.ma_lienthong AS dmxa_ma_lienthong, ";
                q += "       dmhuyen.ma_lienthong AS dmhuyen_ma_lienthong, ";
                q += "       dmtinh.ma_lienthong AS dmtinh_ma_lienthong, ";
                q += "       dmtinh.ma_lienthong AS dmtinh_ma_lienthong, ";
                q += "       COALESCE(dk.tuyen,0) AS psdangky_tuyen, ";
                q += "       COALESCE(dk.mabvdk,'') AS psdangky_mabvdk, ";
                q += "       COALESCE(dk.mabvkb,'') AS psdangky_mabvkb, ";
                q += "       COALESCE(dk.giayxacnhancutru,0) AS psdangky_giayxacnhancutru, ";
                q += "       COALESCE(dk.thetam,0) AS psdangky_thetam, ";
                q += "       COALESCE(dk.manoigt,'') AS psdangky_manoigt, ";
                q += "       COALESCE(dk.trangthaichuyentuyen,0) AS psdangky_trangthaichuyentuyen, ";
                q += "       COALESCE(dk.dtss,'') AS psdangky_dtss, ";
                q += "       bn.ngaysinh AS dmbenhnhan_ngaysinh, ";
                q += "       COALESCE(dk.namsinh,0) AS dmbenhnhan_namsinh, ";
                q += "       COALESCE(bn.dienthoai,'') AS dmbenhnhan_dienthoai, ";
                q += "       COALESCE(dk.cdoantd, '') AS psdangky_cdoantd, ";
                q += "       dk.ngaydk AS psdangky_ngaydk, ";
                q += "       dk.ngayinphieu AS psdangky_ngayinphieu, ";
                q += "       dk.ngaytaikham AS psdangky_ngaytaikham, ";
                q += "       COALESCE(cvien.socv,'') AS chuyenvien_socv, ";
                q += "       COALESCE(dk.ket_qua_dtri,'') AS makq, ";
                // The card number is repeated here only when thetam is 1, and is '' otherwise.
                q += "       CASE WHEN COALESCE(dk.thetam,0)=1 THEN dk.mathe ELSE '' END AS ma_the_tam, ";
                q += "       COALESCE(dk.loaiqh,'') AS psdangky_loaiqh, ";
                q += "       COALESCE(dk.hotenqh,'') AS psdangky_hotenqh, ";
                q += "       COALESCE(bn.noict,'') AS dmbenhnhan_noict, ";
                q += "       COALESCE(dmnghe.ma4750,'') AS MA_NGHE_NGHIEP, ";
                q += "       COALESCE(dmquocgia.ma4750,'') AS MA_QUOCTICH, ";
                q += "       COALESCE(dmdantoc.ma4750,'') AS MA_DANTOC, ";
                q += "       COALESCE(nntainan.ma4750,'') AS MA_TAI_NAN4750,";
                q += "       COALESCE(bn.diachi,'') AS dmbenhnhan_diachi, ";
                q += "       COALESCE(bn.nhom_mau,'') AS dmbenhnhan_nhommau, ";
                q += "       COALESCE(dmxa4750.maxa,'') AS dmxa4750_maxa, ";
                q += "       COALESCE(dmxa4750.mahuyen,'') AS dmxa4750_mahuyen, ";
                q += "       COALESCE(dmxa4750.matinh,'') AS dmxa4750_matinh, ";
                q += "       bn.ngaycap AS dmbenhnhan_ngaycap, ";
                q += "       bn.noicap AS dmbenhnhan_noicap, ";
                // Outpatient and inpatient layouts emit -1 for ttcon_loaitt. The child layout
                // reads ttcon.loaitt with 0 as its default.
                q += "      -1::NUMERIC AS ttcon_loaitt, ";
                q += "       COALESCE(dk.namkt,'') AS pg_namrv, ";
                q += "       COALESCE(dk.thangkt,'') AS pg_thangrv, ";
                q += "       CAST(0 as decimal) AS bnnoitru_bangay, ";
                q += "       COALESCE(dk.chieucao,0) AS chieucao, ";
                q += "       COALESCE(dk.mienchitra,0) AS mienchitra, ";
                // The last column has no trailing comma, so the FROM fragment appended next closes
                // the SELECT list cleanly. Any new column must go above this one.
                q += "       '' AS CHUANSQL ";

                //FROM
                q += this.xCreateSQLFrom(loaiHSKCB);
                // Both unit joins require loaidv = 1, so a madv that matches only units of another
                // loaidv leaves MA_KHOA empty.
                q += " LEFT JOIN current.dmdonvi AS dv ON dv.loaidv = 1 AND dv.madv = dk.madv_inphieu ";
                q += " LEFT JOIN current.dmdonvi AS dv2 ON dv2.loaidv = 1 AND dv2.madv = dk.madv ";
                // The mabn test sits in the ON clause of a LEFT JOIN. It therefore drops no dk
                // rows and only leaves the bn columns NULL for other patients, which the COALESCE
                // wrappers above turn into '' or 0.
                q += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = dk.mabn AND dk.mabn = " + mabn.toPgVAR() + " ";
                q += " LEFT JOIN current.dmxa AS dmxa ON dmxa.maxa = bn.maxa ";
                q += " LEFT JOIN current.dmhuyen AS dmhuyen ON dmhuyen.mahuyen = dmxa.mahuyen ";
                q += " LEFT JOIN current.dmtinh AS dmtinh ON dmtinh.matinh = dmhuyen.matinh ";
                // Accident data is matched per visit on mabn and makb. A visit with no tainan row
                // produces NULLs that MA_TAI_NAN maps to 0.
                q += " LEFT JOIN current.tainan AS tainan ON tainan.mabn = dk.mabn AND tainan.makb = dk.makb ";
                q += " LEFT JOIN current.dmnntn AS nntainan ON nntainan.mann = tainan.mann ";
                q += " LEFT JOIN current.dmnghe AS dmnghe ON dmnghe.manghe = bn.manghe ";
                q += " LEFT JOIN current.dmquocgia AS dmquocgia ON dmquocgia.maqg = bn.maqg ";
                q += " LEFT JOIN current.dmdantoc AS dmdantoc ON dmdantoc.madt = bn.madt ";                
                // Transfer rows must be outpatient (noitru 0) and not deleted (xoa 0). If more
                // than one row passes, the result has one row per match.
                q += " LEFT JOIN current.chuyenvien AS cvien ON cvien.mabn=dk.mabn AND cvien.makb=dk.makb ";
                q += "     AND COALESCE(cvien.noitru,0)=0 ";
                q += "     AND COALESCE(cvien.xoa,0)=0 ";
                q += "     AND ( ";
                q += "           COALESCE(cvien.maba,'')=COALESCE(dk.maba,'') ";
                q += "         OR ";
                // The second alternative accepts a transfer row with no maba when the visit has a
                // maba and bant is 1. For example, cvien.maba '' with dk.maba 'A' and bant 1
                // matches, while the same row with bant 0 does not.
                q += "           COALESCE(cvien.maba,'')='' AND COALESCE(dk.maba,'')<>'' AND COALESCE(bant,0)=1 ";
                q += "         ) ";
                // dmxa4750 is matched on its id column against bn.maxa, unlike dmxa above, which
                // is matched on its maxa column.
                q += " LEFT JOIN current.dmxa4750 AS dmxa4750 ON dmxa4750.id = bn.maxa ";
                //WHERE
                q += this.xCreateSQLWHERE();
            }
            else if (loaiHSKCB == v_LoaiHoSoKCB.HoSoNoiTru || loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru || loaiHSKCB == v_LoaiHoSoKCB.HoSoNoiTruBanNgay)
            {
                // Inpatient-type layout for HoSoNoiTru, NgoaiTru and HoSoNoiTruBanNgay. nt holds
                // the stay, and dk is joined afterwards for registration-only fields such as
                // giayxacnhancutru, cdoantd and the fallback weight.
                q += "       " + addCDDATA("bn.holot||' '||bn.ten") + " AS HO_TEN,";
                if (quyet_dinh == v_QuyetDinh.HIEU_LUC_TU_01072017)
                    q += "       CASE WHEN nt.namsinh = 1 THEN TO_CHAR(bn.ngaysinh,'YYYY0101') ELSE TO_CHAR(bn.ngaysinh,'YYYYMMDD') END AS NGAY_SINH,";
                else
                    q += "       CASE WHEN nt.namsinh = 1 THEN TO_CHAR(bn.ngaysinh,'YYYY') ELSE TO_CHAR(bn.ngaysinh,'YYYYMMDD') END AS NGAY_SINH,";

                q += @"       " + xCreateSQLGIOITINH();
                q += "       " + addCDDATA(diachi) + " AS DIA_CHI,";
                q += "       COALESCE(nt.mathe,'') AS MA_THE,";
                q += "       COALESCE(nt.mabvdk,'') AS MA_DKBD,";
                q += "       CASE WHEN nt.ngaybd ISNULL THEN '' ELSE TO_CHAR(nt.ngaybd,'YYYYMMDD') END AS GT_THE_TU, ";
                q += "       CASE WHEN nt.ngaykt ISNULL THEN '' ELSE TO_CHAR(nt.ngaykt,'YYYYMMDD') END AS GT_THE_DEN, ";
                // Main and secondary diagnosis texts are joined with ';' even when one is empty.
                // kqcdoan 'A' with no kqcdoanp gives 'A;'. MA_BENHKHAC joins maicdp and mayhct the
                // same way.
                q += "       COALESCE(nt.kqcdoan,'')||';'||COALESCE(nt.kqcdoanp,'') AS TEN_BENH, ";
                q += "       COALESCE(nt.maicd,'') AS MA_BENH,";
                q += "       COALESCE(nt.maicdp,'')||';'||COALESCE(nt.mayhct,'') AS MA_BENHKHAC,";
                // Here the first arm compares tinhtrangvv with the text '1', whereas the
                // outpatient arm compares the number tinhtrang. The remaining arms match the
                // outpatient CASE but read nt.
                q += "       CAST(CASE WHEN nt.tinhtrangvv = '1' THEN 2 ";
                q += "                 WHEN nt.tuyen <> 0 THEN 3 ";
                q += "                 WHEN nt.tuyen = 0 AND COALESCE(nt.tuyenbv,0) IN (3,4) THEN 1 ";
                q += "                 WHEN nt.tuyen = 0 AND (nt.mabvdk = " + mabvbh.toPgVAR() + @" OR COALESCE(nt.manoigt,'') <> '') THEN 1 ";
                q += "                 ELSE 4 ";
                q += "            END AS decimal) AS MA_LYDO_VVIEN,";
                q += "       COALESCE(nt.manoigt,'') AS MA_NOI_CHUYEN,";
                q += "       COALESCE(nt.manoigt,'') AS mabvchuyenden,";
                q += "       CAST((CASE WHEN COALESCE(tainan.mann,'') = '' THEN 0 ELSE COALESCE(nntainan.ma_tai_nan_cv2348,0) END) AS decimal) AS MA_TAI_NAN,";
                q += "       TO_CHAR(nt.ngayvv,'YYYYMMDDHH24MI') AS NGAY_VAO,";
                // NGAY_RA uses the split date ngaytachthe when present, otherwise ngayrv. This
                // applies only before the 01072017 decision or when splitting is CO. Otherwise it
                // is always ngayrv.
                if (quyet_dinh == v_QuyetDinh.HIEU_LUC_TRUOC_01072017 || vQuyetDinh4210Tachthe == v_QuyetDinh4210Tachthe.CO)
                {
                    q += @"       TO_CHAR((CASE WHEN nt.ngaytachthe IS NULL THEN nt.ngayrv ELSE nt.ngaytachthe END),'YYYYMMDDHH24MI') AS NGAY_RA,";
                }
                else {
                    q += "       TO_CHAR(nt.ngayrv,'YYYYMMDDHH24MI') AS NGAY_RA,";
                }
                // NgoaiTru gets 2 and HoSoNoiTru gets 3. HoSoNoiTruBanNgay matches neither test,
                // so its rows carry no MA_LOAI_KCB column from this branch.
                if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru) q += "       CAST(2 as decimal) AS MA_LOAI_KCB,";
                else if (loaiHSKCB == v_LoaiHoSoKCB.HoSoNoiTru) q += "       CAST(3 as decimal) AS MA_LOAI_KCB,";
                // The end point of the stay defaults to the split date when set, else ngayrv. It
                // drops to ngayrv alone when the decision is from-01072017 and splitting is CHUA,
                // which is the counterpart of the NGAY_RA choice above.
                string bat_dau = " (CASE WHEN nt.ngaytachthe IS NULL THEN nt.ngayrv ELSE nt.ngaytachthe END) ";
                if (quyet_dinh == v_QuyetDinh.HIEU_LUC_TU_01072017 && vQuyetDinh4210Tachthe == v_QuyetDinh4210Tachthe.CHUA)
                    bat_dau = " (nt.ngayrv) ";
                string ket_thuc = " (nt.ngayvv) ";
                // Total whole hours of the stay: the day part of the interval times 24 plus its
                // hour part, with minutes dropped. An interval of 1 day 7 hours 50 minutes gives
                // 31.
                string so_h = @" CAST(date_part('hours', " + bat_dau + @"-" + ket_thuc + @")AS DECIMAL) + (CAST(date_part('days', " + bat_dau + "-" + ket_thuc + @")AS DECIMAL)*24) ";
                // The day count is the calendar-date difference plus 1 when the stay lasted 8
                // hours or more. From day 1 at 22:00 to day 3 at 05:00 gives 2 dates apart, 31
                // hours, so 3. From 10:00 to 15:00 on one day gives 0 dates apart, 5 hours, so 0.
                q += "       (CAST((CAST(" + bat_dau + " AS DATE)-CAST(" + ket_thuc + " AS DATE)) AS DECIMAL) + (CASE WHEN " + so_h + " < 8 THEN 0 ELSE 1 END)) AS SO_NGAY_DTRI, ";
                // Prefixing '0' keeps the cast numeric. makq '2' becomes '02', which is 2, and an
                // empty makq becomes '0', which is 0. A NULL makq makes the concatenation NULL, so
                // COALESCE supplies '1'.
                q += "       CAST(COALESCE('0'||nt.makq,'1') as decimal) AS KET_QUA_DTRI,";
                // maxt '05' gives 1, '03' gives 2, '08' gives 3 and '09' gives 4. Any other value,
                // NULL included, falls to 1.
                string tinh_trang = @" (CASE WHEN nt.maxt = '05' THEN 1 WHEN nt.maxt = '03' THEN 2 WHEN nt.maxt = '08' THEN 3 WHEN nt.maxt = '09' THEN 4 ELSE 1 END) ";
                q += "       CAST(" + tinh_trang + " as decimal) AS TINH_TRANG_RV,";
                q += "      COALESCE(nt.maxt, '') AS bnnoitru_maxt, ";
                q += "       TO_CHAR(nt.ngayrv,'YYYYMMDDHH24MI') AS NGAY_TTOAN,";
                q += "       CAST((100 - nt.ptthu) AS decimal) AS MUC_HUONG,";
                q += "       CAST((100 - nt.ptthu) AS decimal) AS MUC_HUONG_1,";
                q += "       CAST(0 as decimal) AS T_THUOC,";
                q += "       CAST(0 as decimal) AS T_VTYT,";
                q += "       CAST(0 as decimal) AS T_TONGCHI,";
                q += "       CAST(0 as decimal) AS T_BNTT,";
                q += "       CAST(0 as decimal) AS T_BHTT,";
                q += "       CAST(0 as decimal) AS T_NGUONKHAC,";
                q += "       CAST(0 as decimal) AS T_NGOAIDS,";
                q += "       COALESCE(nt.namrv,'') AS NAM_QT,";
                q += "       COALESCE(nt.thangrv,'') AS THANG_QT,";
                // The department comes only from the unit on nt.madv. There is no second unit
                // fallback here, unlike the outpatient branch.
                q += "       COALESCE(dv.ma_khoa_cv2348,'') AS MA_KHOA,";
                q += "       '" + mabvbh + "' AS MA_CSKCB,";
                q += "       COALESCE(nt.dtss,'') AS MA_KHUVUC,";
                q += "       CAST(0 AS DECIMAL) AS MA_PTTT_QT,";
                // The stay's weight is preferred. When nt.cannang is 0 or NULL, the registration
                // weight from dk is used. The result is text rounded to two decimals.
                q += "       CASE WHEN COALESCE(nt.cannang,0)=0 THEN ROUND((CAST(COALESCE(dk.cannang,0) AS decimal)*1),2)||'' ELSE ROUND((CAST(COALESCE(nt.cannang,0) AS decimal)*1),2)||'' END AS CAN_NANG,";
                q += "       CAST(" + "(CASE WHEN COALESCE(nt.tuyen,0) = 1 THEN 0 ELSE nt.tienthu END)" + " AS decimal) AS tienthu, ";
                q += "       nt.ngayinphieu AS ngayinphieu, ";
                q += "       COALESCE(nt.vanchuyen, 0) AS vanchuyen, ";
                q += "       CASE WHEN nt." + O2.OfName(currentObj.bnnoitru, x => x.ngaymienct) + " IS NULL THEN '' ELSE TO_CHAR(nt." + O2.OfName(currentObj.bnnoitru, x => x.ngaymienct) + @",'YYYYMMDD') END AS " + O2.OfName(Etong_hop, x => x.MIEN_CUNG_CT) + ", ";
                // The end date of the MIEN_CUNG_CT span comes from nt.ngaymienct_ketthuc,
                // formatted like the start date, with '' when NULL.
                q += "       CASE WHEN nt." + "ngaymienct_ketthuc" + " IS NULL THEN '' ELSE TO_CHAR(nt." + "ngaymienct_ketthuc" + @",'YYYYMMDD') END AS " + O2.OfName(Etong_hop, x => x.MIEN_CUNG_CT_KETTHUC) + ", ";
                q += "      COALESCE(cvien.mabv,'') AS mabvchuyendi, ";
                q += "      COALESCE(nt.tinhtrangvv,'') AS noitru_tinhtrangvv, ";
                q += "      COALESCE(nt.makq,'') AS noitru_maxt, ";
                q += "      COALESCE(nt.madv,'') AS madv_inphieu, ";
                q += "      COALESCE(nt.namsinh,0) AS benhnhan_onlynamsinh, ";
                q += "      COALESCE(nt.ptngansach,0) AS ptngansach, ";
                q += "      COALESCE(nt.madt,'') AS madoituong, ";
                q += "      COALESCE(nt.maicd,'') AS bnnoitru_maicd, ";
                q += "      COALESCE(nt.maicdp,'') AS bnnoitru_maicdp, ";
                q += "      COALESCE(nt.kqcdoan,'') AS bnnoitru_kqcdoan, ";
                q += "      COALESCE(nt.kqcdoanp,'') AS bnnoitru_kqcdoanp, ";
                q += "      nt.ngay5nam AS ngay5nam, ";
                q += "      COALESCE(nt.mayhct,'') AS mayhct, ";
                q += "      COALESCE(nt.tenyhct,'') AS tenyhct, ";
                q += "      COALESCE(nt.ravien,0) AS ravien, ";
                q += "      COALESCE(nt.sdnguonkhac,0) AS sdnguonkhac, ";
                q += "      COALESCE(nt.tuyenxml,0) AS tuyenxml, ";
                q += "      COALESCE(nt.tienthu,0) AS db_tienthu, ";
                q += "      COALESCE(nt.kqcdoanxml,'') AS bnnoitru_kqcdoanxml, ";
                q += "      COALESCE(nt.tuyen,0) AS bnnoitru_tuyen, ";
                q += "      COALESCE(nt.maicdpxml,'') AS bnnoitru_maicdpxml, ";
                q += "      COALESCE(nt.maicdxml,'') AS bnnoitru_maicdxml, ";
                q += "      COALESCE(nt.thetam,0) AS thetam, ";
                q += "      COALESCE(nt.ravien,0) AS bnnoitru_ravien, ";
                q += "      CASE WHEN COALESCE(nt.thetam,0)=1 THEN nt.mathe ELSE '' END AS ma_the_tam, ";
                q += "      bn.cmnd AS dmbenhnhan_cmnd, ";
                q += "      bn.maxa AS dmbenhnhan_maxa, ";
                q += "      dmxa.ma_lienthong AS dmxa_ma_lienthong, ";
                q += "      dmhuyen.ma_lienthong AS dmhuyen_ma_lienthong, ";
                q += "      dmtinh.ma_lienthong AS dmtinh_ma_lienthong, ";
                // These psdangky_ aliases keep the outpatient names but are filled mostly from nt.
                // Only giayxacnhancutru and trangthaichuyentuyen still come from the joined dk
                // row.
                q += "      COALESCE(nt.tuyen,0) AS psdangky_tuyen, ";
                q += "      COALESCE(nt.mabvdk,'') AS psdangky_mabvdk, ";
                q += "      COALESCE(nt.mabvkb,'') AS psdangky_mabvkb, ";
                q += "      COALESCE(dk.giayxacnhancutru,0) AS psdangky_giayxacnhancutru, ";
                q += "      COALESCE(nt.thetam,0) AS psdangky_thetam, ";
                q += "      COALESCE(nt.manoigt,'') AS psdangky_manoigt, ";
                q += "      COALESCE(dk.trangthaichuyentuyen,0) AS psdangky_trangthaichuyentuyen, ";
                q += "      COALESCE(nt.dtss,'') AS psdangky_dtss, ";
                //DMBENHNHAN CURRENT
                q += "      bn.ngaysinh AS dmbenhnhan_ngaysinh, ";
                q += "      COALESCE(nt.namsinh,0) AS dmbenhnhan_namsinh, ";
                q += "      COALESCE(bn.dienthoai,'') AS dmbenhnhan_dienthoai, ";
                q += "      COALESCE(nt.lydovv,'') AS bnnoitru_lydovv, ";
                q += "      COALESCE(dk.cdoantd, '') AS psdangky_cdoantd, ";
                q += "      dk.ngaydk AS psdangky_ngaydk, ";
                q += "      nt.ngayvv AS bnnoitru_ngayvv, ";
                // psdangky_ngayinphieu carries the discharge time ngayrv in this layout, not a
                // print time.
                q += "      nt.ngayrv AS psdangky_ngayinphieu, ";
                q += "      COALESCE(cvien.socv,'') AS chuyenvien_socv, ";
                q += "      nt.mappdt AS bnnoitru_mappdt, ";
                q += "      COALESCE(nt.makq,'') AS makq, ";
                q += "      COALESCE(dk.loaiqh,'') AS psdangky_loaiqh, ";
                q += "      COALESCE(dk.hotenqh,'') AS psdangky_hotenqh, ";
                q += "      COALESCE(nt.kqcdoanvv,'') AS bnnoitru_kqcdoanvv, ";
                q += "      COALESCE(nt.kqcdoanpvv,'') AS bnnoitru_kqcdoanpvv, ";
                q += "      COALESCE(bn.noict,'') AS dmbenhnhan_noict, ";
                q += "      COALESCE(nt.dienbien,'') AS bnnoitru_dienbien, ";
                q += "      COALESCE(dmnghe.ma4750,'') AS MA_NGHE_NGHIEP, ";
                q += "      COALESCE(dmquocgia.ma4750,'') AS MA_QUOCTICH, ";
                q += "      COALESCE(dmdantoc.ma4750,'') AS MA_DANTOC, ";
                q += "      COALESCE(nntainan.ma4750,'') AS MA_TAI_NAN4750,";
                q += "      nt.ngaytaikham AS psdangky_ngaytaikham, ";
                q += "      COALESCE(bn.diachi,'') AS dmbenhnhan_diachi, ";
                q += "       COALESCE(bn.nhom_mau,'') AS dmbenhnhan_nhommau, ";
                q += "       COALESCE(dmxa4750.maxa,'') AS dmxa4750_maxa, ";
                q += "       COALESCE(dmxa4750.mahuyen,'') AS dmxa4750_mahuyen, ";
                q += "       COALESCE(dmxa4750.matinh,'') AS dmxa4750_matinh, ";
                q += "      COALESCE(nt.manv,'') AS khambenh_manv, ";
                q += "      COALESCE(nt.tomtat_kq,'') AS bnnoitru_tomtat_kq, ";
                q += "       bn.ngaycap AS dmbenhnhan_ngaycap, ";
                q += "       bn.noicap AS dmbenhnhan_noicap, ";
                q += "      -1::NUMERIC AS ttcon_loaitt, ";
                q += "      COALESCE(nt.namrv,'') AS pg_namrv, ";
                q += "      COALESCE(nt.thangrv,'') AS pg_thangrv, ";
                q += "      COALESCE(nt.bangay, 0) AS bnnoitru_bangay, ";
                q += "      COALESCE(nt.chieucao,0) AS chieucao, ";
                // A stay with no matching dmxutri row, or a NULL ma4750, reports -1.
                q += "      COALESCE(dmxutri.ma4750,-1) AS dmxutri_ma4750, ";
                q += "      COALESCE(nt.mienchitra,0) AS mienchitra, ";
                q += "       '' AS CHUANSQL ";

                //FROM
                q += this.xCreateSQLFrom(loaiHSKCB);
                // dk is referenced in the SELECT list but joined further down. SQL resolves
                // aliases across the whole FROM clause, so the order of these joins does not
                // matter for that.
                q += " LEFT JOIN current.dmdonvi AS dv ON dv.loaidv = 1 AND dv.madv = nt.madv ";
                // As in the outpatient branch, the mabn filter in the ON clause only blanks the bn
                // columns. It does not remove nt rows.
                q += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = nt.mabn AND bn.mabn = " + mabn.toPgVAR() + " ";
                q += " LEFT JOIN current.dmxa AS dmxa ON dmxa.maxa = bn.maxa ";
                q += " LEFT JOIN current.dmhuyen AS dmhuyen ON dmhuyen.mahuyen = dmxa.mahuyen ";
                q += " LEFT JOIN current.dmtinh AS dmtinh ON dmtinh.matinh = dmhuyen.matinh ";
                q += " LEFT JOIN current.tainan AS tainan ON tainan.mabn = nt.mabn AND tainan.makb = nt.makb ";
                q += " LEFT JOIN current.dmnntn AS nntainan ON nntainan.mann = tainan.mann ";
                q += " LEFT JOIN current.dmnghe AS dmnghe ON dmnghe.manghe = bn.manghe ";
                q += " LEFT JOIN current.dmquocgia AS dmquocgia ON dmquocgia.maqg = bn.maqg ";
                q += " LEFT JOIN current.dmdantoc AS dmdantoc ON dmdantoc.madt = bn.madt ";
                // Transfer rows are matched on maba, and only deleted ones are excluded. This
                // branch has no noitru test.
                q += " LEFT JOIN current.chuyenvien AS cvien ON cvien.mabn=nt.mabn AND cvien.maba=nt.maba ";
                q += "     AND COALESCE(cvien.xoa,0)=0 ";
                // The registration row for the same mabn and makb. If none exists, the dk-based
                // columns are '' or 0, and CAN_NANG uses 0 when nt has no weight.
                q += " LEFT JOIN current.psdangky AS dk ON dk.mabn = nt.mabn AND dk.makb = nt.makb ";
                q += " LEFT JOIN current.dmxa4750 AS dmxa4750 ON dmxa4750.id = bn.maxa ";
                q += " LEFT JOIN current.dmxutri AS dmxutri ON dmxutri.maxt=nt.maxt ";
                //WHERE
                q += this.xCreateSQLWHERE();
            }
            else if (loaiHSKCB == v_LoaiHoSoKCB.HoSoThaiSanCon || loaiHSKCB == v_LoaiHoSoKCB.HoSoSoSinhCon)
            {
                // Child layout. HoSoThaiSanCon names the row after the mother (bn), while
                // HoSoSoSinhCon uses the child's own ttcon.hoten. Visit and stay data come from
                // the mother's nt row.
                if (loaiHSKCB == v_LoaiHoSoKCB.HoSoThaiSanCon)
                    q += "       " + addCDDATA("bn.holot||' '||bn.ten") + " AS HO_TEN,";
                else
                    q += "       " + addCDDATA("ttcon.hoten") + " AS HO_TEN,";

                // Both the year-only and the full-date cases read the child's date from ttcon.
                if (quyet_dinh == v_QuyetDinh.HIEU_LUC_TU_01072017)
                    q += "       CASE WHEN ttcon.namsinh = 1 THEN TO_CHAR(ttcon.ngaysinh,'YYYY0101') ELSE TO_CHAR(ttcon.ngaysinh,'YYYYMMDD') END AS NGAY_SINH,";
                else
                    q += "       CASE WHEN ttcon.namsinh = 1 THEN TO_CHAR(ttcon.ngaysinh,'YYYY') ELSE TO_CHAR(ttcon.ngaysinh,'YYYYMMDD') END AS NGAY_SINH,";
                q += @"       " + xCreateSQLGIOITINH();
                q += "       " + addCDDATA(diachi) + " AS DIA_CHI,";
                // Card number, registered facility, validity dates and diagnoses are the child's,
                // taken from ttcon.
                q += "       COALESCE(ttcon.mathe,'') AS MA_THE,";
                q += "       COALESCE(ttcon.mabvdk,'') AS MA_DKBD,";
                q += "       CASE WHEN ttcon.ngaybd ISNULL THEN '' ELSE TO_CHAR(ttcon.ngaybd,'YYYYMMDD') END AS GT_THE_TU, ";
                q += "       CASE WHEN ttcon.ngaykt ISNULL THEN '' ELSE TO_CHAR(ttcon.ngaykt,'YYYYMMDD') END AS GT_THE_DEN, ";
                q += "       COALESCE(ttcon.kqcdoan,'')||';'||COALESCE(ttcon.kqcdoanp,'') AS TEN_BENH, ";
                q += "       COALESCE(ttcon.maicd,'') AS MA_BENH,";
                q += "       COALESCE(ttcon.maicdp,'') AS MA_BENHKHAC,";
                // The admission-reason CASE reads the mother's nt fields, so every child of one
                // stay gets the same MA_LYDO_VVIEN.
                q += "       CAST(CASE WHEN nt.tinhtrangvv = '1' THEN 2 ";
                q += "                 WHEN nt.tuyen <> 0 THEN 3 ";
                q += "                 WHEN nt.tuyen = 0 AND COALESCE(nt.tuyenbv,0) IN (3,4) THEN 1 ";
                q += "                 WHEN nt.tuyen = 0 AND (nt.mabvdk = " + mabvbh.toPgVAR() + @" OR COALESCE(nt.manoigt,'') <> '' ) THEN 1 ";
                q += "                 ELSE 4 ";
                q += "           END AS decimal) AS MA_LYDO_VVIEN,";
                q += "       COALESCE(nt.manoigt,'') AS MA_NOI_CHUYEN,";
                q += "       COALESCE(nt.manoigt,'') AS mabvchuyenden,";
                q += "       CAST((CASE WHEN COALESCE(tainan.mann,'') = '' THEN 0 ELSE COALESCE(nntainan.ma_tai_nan_cv2348,0) END) AS decimal) AS MA_TAI_NAN,";
                // HoSoSoSinhCon starts at the stay's admission time. HoSoThaiSanCon starts at the
                // split date, which is NULL-formatted to NULL when ngaytachthe is not set.
                if (loaiHSKCB == v_LoaiHoSoKCB.HoSoSoSinhCon) q += "       TO_CHAR(nt.ngayvv,'YYYYMMDDHH24MI') AS NGAY_VAO,";
                else q += "       TO_CHAR(nt.ngaytachthe,'YYYYMMDDHH24MI') AS NGAY_VAO,";
                q += "       TO_CHAR(nt.ngayrv,'YYYYMMDDHH24MI') AS NGAY_RA,";
                q += "       CAST(3 as decimal) AS MA_LOAI_KCB,";
                string bat_dau = " (nt.ngayrv) ";
                string ket_thuc = " (nt.ngayvv) ";
                // The end point here is always ngayrv, with no splitting rule. For HoSoThaiSanCon
                // the stay is counted from ngaytachthe, using the same 8-hour rule as the
                // inpatient layout.
                if (loaiHSKCB == v_LoaiHoSoKCB.HoSoThaiSanCon) ket_thuc = " (nt.ngaytachthe) ";
                string so_h = @" CAST(date_part('hours', " + bat_dau + @"-" + ket_thuc + @")AS DECIMAL) + (CAST(date_part('days', " + bat_dau + "-" + ket_thuc + @")AS DECIMAL)*24) ";
                q += "       (CAST((CAST(" + bat_dau + " AS DATE)-CAST(" + ket_thuc + " AS DATE)) AS DECIMAL) + (CASE WHEN " + so_h + " < 8 THEN 0 ELSE 1 END)) AS SO_NGAY_DTRI, ";
                q += "       CAST(COALESCE('0'||nt.makq,'1') as decimal) AS KET_QUA_DTRI,";
                string tinh_trang = @" (CASE WHEN nt.maxt = '05' THEN 1 WHEN nt.maxt = '03' THEN 2 WHEN nt.maxt = '08' THEN 3 WHEN nt.maxt = '09' THEN 4 ELSE 1 END) ";
                q += "       CAST(" + tinh_trang + " as decimal) AS TINH_TRANG_RV,";
                q += "       TO_CHAR(nt.ngayrv,'YYYYMMDDHH24MI') AS NGAY_TTOAN,";
                // The benefit level is computed from the child's ptthu, not the mother's.
                q += "       CAST((100 - ttcon.ptthu) AS decimal) AS MUC_HUONG,";
                q += "       CAST((100 - ttcon.ptthu) AS decimal) AS MUC_HUONG_1,";
                q += "       CAST(0 as decimal) AS T_THUOC,";
                q += "       CAST(0 as decimal) AS T_VTYT,";
                q += "       CAST(0 as decimal) AS T_TONGCHI,";
                q += "       CAST(0 as decimal) AS T_BNTT,";
                q += "       CAST(0 as decimal) AS T_BHTT,";
                q += "       CAST(0 as decimal) AS T_NGUONKHAC,";
                q += "       CAST(0 as decimal) AS T_NGOAIDS,";
                q += "       COALESCE(nt.namrv,'') AS NAM_QT,";
                q += "       COALESCE(nt.thangrv,'') AS THANG_QT,";
                q += "       COALESCE(dv.ma_khoa_cv2348,'') AS MA_KHOA,";
                q += "       '" + mabvbh + "' AS MA_CSKCB,";
                q += "       COALESCE(ttcon.dtss,'') AS MA_KHUVUC,";
                q += "       CAST(0 AS DECIMAL) AS MA_PTTT_QT,";
                // CAN_NANG and CAN_NANG_CON hold the same child weight. CAN_NANG_CON appears only
                // in this layout.
                q += "       ROUND((CAST(COALESCE(ttcon.cannang,0) AS decimal)*1),2)||'' AS CAN_NANG,";
                q += "       ROUND((CAST(COALESCE(ttcon.cannang,0) AS decimal)*1),2)||'' AS CAN_NANG_CON,";
                // The tuyen test reads the child's ttcon.tuyen, but the amount returned is the
                // mother's nt.tienthu.
                q += "       CAST(" + "(CASE WHEN COALESCE(ttcon.tuyen,0) = 1 THEN 0 ELSE nt.tienthu END)" + " AS decimal) AS tienthu, ";
                q += "       COALESCE(nt.vanchuyen, 0) AS vanchuyen, ";
                q += "       CASE WHEN ttcon." + O2.OfName(currentObj.ttcon, x => x.ngaymienct) + " IS NULL THEN '' ELSE TO_CHAR(ttcon." + O2.OfName(currentObj.ttcon, x => x.ngaymienct) + @",'YYYYMMDD') END AS " + O2.OfName(Etong_hop, x => x.MIEN_CUNG_CT) + ", ";
                q += "       CASE WHEN ttcon." + "ngaymienct_ketthuc" + " IS NULL THEN '' ELSE TO_CHAR(ttcon." + "ngaymienct_ketthuc" + @",'YYYYMMDD') END AS " + O2.OfName(Etong_hop, x => x.MIEN_CUNG_CT_KETTHUC) + ", ";
                // This layout joins no chuyenvien table, so mabvchuyendi is a constant ''.
                q += "      '' AS mabvchuyendi, ";
                q += "      COALESCE(nt.madv,'') AS madv_inphieu, ";
                q += "      COALESCE(ttcon.namsinh,0) AS benhnhan_onlynamsinh, ";
                q += "      COALESCE(nt.ptngansach,0) AS ptngansach, ";
                q += "      COALESCE(nt.madt,'') AS madoituong, ";
                q += "      COALESCE(ttcon.maicd,'') AS bnnoitru_maicd, ";
                q += "      COALESCE(ttcon.maicdp,'') AS bnnoitru_maicdp, ";
                q += "      COALESCE(ttcon.kqcdoan,'') AS bnnoitru_kqcdoan, ";
                q += "      COALESCE(ttcon.kqcdoanp,'') AS bnnoitru_kqcdoanp, ";
                q += "      nt.ngay5nam AS ngay5nam, ";
                q += "      COALESCE(nt.mayhct,'') AS mayhct, ";
                q += "      COALESCE(nt.tenyhct,'') AS tenyhct, ";
                q += "      COALESCE(nt.ravien,0) AS ravien, ";
                q += "      COALESCE(nt.sdnguonkhac,0) AS sdnguonkhac, ";
                q += "      COALESCE(ttcon.tuyenxml,0) AS tuyenxml, ";
                q += "      COALESCE(nt.tienthu,0) AS db_tienthu, ";
                q += "      COALESCE(nt.maicdpxml,'') AS bnnoitru_maicdpxml, ";
                q += "      COALESCE(nt.kqcdoanxml,'') AS bnnoitru_kqcdoanxml, ";
                q += "      COALESCE(ttcon.thetam,0) AS thetam, ";
                q += "      COALESCE(nt.ravien,0) AS bnnoitru_ravien, ";
                q += "      CASE WHEN COALESCE(nt.thetam,0)=1 THEN nt.mathe ELSE '' END AS ma_the_tam, ";
                q += "      CASE WHEN COALESCE(ttcon.thetam,0)=1 THEN ttcon.mathe ELSE '' END AS ma_the_tam, ";
                q += "      bn.cmnd AS dmbenhnhan_cmnd, ";
                q += "      bn.maxa AS dmbenhnhan_maxa, ";
                q += "      dmxa.ma_lienthong AS dmxa_ma_lienthong, ";
                q += "      dmhuyen.ma_lienthong AS dmhuyen_ma_lienthong, ";
                q += "      dmtinh.ma_lienthong AS dmtinh_ma_lienthong, ";
                q += "      COALESCE(ttcon.tuyen,0) AS psdangky_tuyen, ";
                q += "      COALESCE(ttcon.mabvdk,'') AS psdangky_mabvdk, ";
                q += "      COALESCE(nt.mabvkb,'') AS psdangky_mabvkb, ";
                q += "      COALESCE(dk.giayxacnhancutru,0) AS psdangky_giayxacnhancutru, ";
                q += "      COALESCE(ttcon.thetam,0) AS psdangky_thetam, ";
                q += "      COALESCE(nt.manoigt,'') AS psdangky_manoigt, ";
                q += "      COALESCE(dk.trangthaichuyentuyen,0) AS psdangky_trangthaichuyentuyen, ";
                q += "      COALESCE(ttcon.dtss,'') AS psdangky_dtss, ";
                //DMBENHNHAN CURRENT
                q += "      ttcon.ngaysinh AS dmbenhnhan_ngaysinh, ";
                q += "      COALESCE(ttcon.namsinh,0) AS dmbenhnhan_namsinh, ";
                q += "      COALESCE(bn.dienthoai, '') AS dmbenhnhan_dienthoai, ";
                q += "      COALESCE(nt.lydovv, '') AS bnnoitru_lydovv, ";
                q += "      COALESCE(dk.cdoantd, '') AS psdangky_cdoantd, ";
                q += "      dk.ngaydk AS psdangky_ngaydk, ";
                q += "      nt.ngayvv AS bnnoitru_ngayvv, ";
                q += "      nt.ngayrv AS psdangky_ngayinphieu, ";
                q += "      nt.mappdt AS bnnoitru_mappdt, ";
                q += "      COALESCE(nt.makq,'') AS makq, ";
                q += "      COALESCE(nt.loidan,'') AS bnnoitru_loidan, ";
                q += "      COALESCE(dk.loaiqh,'') AS psdangky_loaiqh, ";
                q += "      COALESCE(dk.hotenqh,'') AS psdangky_hotenqh, ";
                q += "      COALESCE(bn.noict,'') AS dmbenhnhan_noict, ";
                q += "      COALESCE(nt.kqcdoanvv,'') AS bnnoitru_kqcdoanvv, ";
                q += "      COALESCE(nt.kqcdoanpvv,'') AS bnnoitru_kqcdoanpvv, ";
                q += "      COALESCE(nt.dienbien,'') AS bnnoitru_dienbien, ";
                q += "      COALESCE(dmnghe.ma4750,'') AS MA_NGHE_NGHIEP, ";
                q += "      COALESCE(dmquocgia.ma4750,'') AS MA_QUOCTICH, ";
                q += "      COALESCE(dmdantoc.ma4750,'') AS MA_DANTOC, ";
                q += "      COALESCE(nntainan.ma4750,'') AS MA_TAI_NAN4750,";
                q += "      nt.ngaytaikham AS psdangky_ngaytaikham, ";
                q += "      COALESCE(bn.diachi,'') AS dmbenhnhan_diachi, ";
                q += "       COALESCE(bn.nhom_mau,'') AS dmbenhnhan_nhommau, ";
                q += "       COALESCE(dmxa4750.maxa,'') AS dmxa4750_maxa, ";
                q += "       COALESCE(dmxa4750.mahuyen,'') AS dmxa4750_mahuyen, ";
                q += "       COALESCE(dmxa4750.matinh,'') AS dmxa4750_matinh, ";
                q += "      COALESCE(nt.manv,'') AS khambenh_manv, ";
                q += "      COALESCE(nt.tomtat_kq,'') AS bnnoitru_tomtat_kq, ";
                q += "       bn.ngaycap AS dmbenhnhan_ngaycap, ";
                q += "       bn.noicap AS dmbenhnhan_noicap, ";
                q += "      COALESCE(ttcon.loaitt,0) AS ttcon_loaitt, ";
                q += "      COALESCE(nt.namrv,'') AS pg_namrv, ";
                q += "      COALESCE(nt.thangrv,'') AS pg_thangrv, ";
                q += "      COALESCE(nt.bangay, 0) AS bnnoitru_bangay, ";
                q += "      COALESCE(ttcon.chieucao,0) AS chieucao, ";
                q += "      COALESCE(dmxutri.ma4750,-1) AS dmxutri_ma4750, ";
                q += "      COALESCE(nt.mienchitra,0) AS mienchitra, ";
                q += "       '' AS CHUANSQL ";

                //FROM =>NOITRU
                q += this.xCreateSQLFrom(loaiHSKCB);
                // These AND clauses are appended straight after the FROM fragment, so they extend
                // whatever join condition that fragment ends with. They tie ttcon to the mother's
                // mabn, makb and maba.
                q += "                                  AND ttcon.mabnme = " + mabn.toPgVAR();
                q += "                                  AND ttcon.makbme = " + makb.toPgVAR();
                q += "                                  AND ttcon.mabame = " + maba.toPgVAR();
                // mabattconbh2 picks which child under that mother's record is returned.
                q += "                                  AND ttcon.maba = " + mabattconbh2.toPgVAR();
                q += " LEFT JOIN current.dmdonvi AS dv ON dv.loaidv = 1 AND dv.madv = nt.madv ";
                q += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = nt.mabn AND bn.mabn = " + mabn.toPgVAR() + " ";
                q += " LEFT JOIN current.dmxa AS dmxa ON dmxa.maxa = bn.maxa ";
                q += " LEFT JOIN current.dmhuyen AS dmhuyen ON dmhuyen.mahuyen = dmxa.mahuyen ";
                q += " LEFT JOIN current.dmtinh AS dmtinh ON dmtinh.matinh = dmhuyen.matinh ";
                q += " LEFT JOIN current.tainan AS tainan ON tainan.mabn = nt.mabn AND tainan.makb = nt.makb ";
                q += " LEFT JOIN current.dmnntn AS nntainan ON nntainan.mann = tainan.mann ";
                q += " LEFT JOIN current.dmnghe AS dmnghe ON dmnghe.manghe = bn.manghe ";
                q += " LEFT JOIN current.dmquocgia AS dmquocgia ON dmquocgia.maqg = bn.maqg ";
                q += " LEFT JOIN current.dmdantoc AS dmdantoc ON dmdantoc.madt = bn.madt ";
                // Registration row of the mother's visit, used for giayxacnhancutru,
                // trangthaichuyentuyen, cdoantd and the relative fields.
                q += " LEFT JOIN current.psdangky AS dk ON dk.mabn = nt.mabn AND dk.makb = nt.makb ";
                q += " LEFT JOIN current.dmxa4750 AS dmxa4750 ON dmxa4750.id = bn.maxa ";
                q += " LEFT JOIN current.dmxutri AS dmxutri ON dmxutri.maxt=nt.maxt ";
                //WHERE
                q += this.xCreateSQLWHERE();
            }
            // The finished text is returned without execution. Callers receive whichever layout
            // the branch produced.
            return q;
        }
        #endregion END GET SQL BENHNHAN
    }
}
