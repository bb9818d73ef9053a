/*
 * Supplies the insurance-review code with column lists and PostgreSQL query text. Five properties
 * pick between the QD917 and QD4210 field lists based on quyet_dinh. Two builders emit SELECT text
 * for treatment-progress rows and imaging-result rows. Both builders read the patient keys mabn,
 * makb and maba from instance state, so those keys must be set before calling them. The caller's
 * ma_lk is written into every row as a constant column.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using System.Collections.Generic;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        #region ============== FIELD ==============           

        /// <summary>
        /// The getters read quyet_dinh on every access, so changing it later switches the list they
        /// return. Any value other than QD917 falls through to the 4210 list.
        /// </summary>
        public List<string> LstFieldXML1
        {
            get { return quyet_dinh == v_QuyetDinh.QD917 ? LstField917_XML1 : LstField4210_XML1; }
        }
        public List<string> LstFieldXML2
        {
            get { return quyet_dinh == v_QuyetDinh.QD917 ? LstField917_XML2 : LstField4210_XML2; }
        }
        public List<string> LstFieldXML3
        {
            get { return quyet_dinh == v_QuyetDinh.QD917 ? LstField917_XML3 : LstField4210_XML3; }
        }
        public List<string> LstFieldXML4
        {
            get { return quyet_dinh == v_QuyetDinh.QD917 ? LstField917_XML4 : LstField4210_XML4; }
        }
        public List<string> LstFieldXML5
        {
            get { return quyet_dinh == v_QuyetDinh.QD917 ? LstField917_XML5 : LstField4210_XML5; }
        }
        #endregion

        /// <summary>
        /// Compares the two values by their toDecimalForce0 results and returns the smaller string
        /// unchanged. For example, "900" against "1530" returns "900". On a tie it returns ngayyl2.
        /// </summary>
        private string Min_NGAY_YL(string ngayyl1, string ngayyl2)
        {
            if (ngayyl1.toDecimalForce0() < ngayyl2.toDecimalForce0())
                return ngayyl1;
            else
                return ngayyl2;
        }

        /// <summary>
        /// Builds one row per current.qtdieutri record for the patient, with consultation
        /// conclusion and practitioner code attached. Column aliases come from O2.OfName with
        /// property selectors on EChi_tiet_dien_bien_benh.
        /// </summary>
        public string xSQLDienBienBenh(string ma_lk)
        {
            string SQL = "";
            SQL += " SELECT ";
            SQL += "         {0} AS {1}, ".toVFormat(ma_lk.toPgVAR(), O2.OfName(EChi_tiet_dien_bien_benh, x => x.MA_LK));
            SQL += "         qtdt.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.qtdieutri, x => x.dienbien), O2.OfName(EChi_tiet_dien_bien_benh, x => x.DIEN_BIEN));
            SQL += "         hc.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.hoichan, x => x.ketluan), O2.OfName(EChi_tiet_dien_bien_benh, x => x.HOI_CHAN));
            // The surgery column is always an empty string here, whatever the phauthuat join
            // finds.
            SQL += "         '' AS {0}, ".toVFormat(O2.OfName(EChi_tiet_dien_bien_benh, x => x.PHAU_THUAT));
            SQL += "         qtdt.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.qtdieutri, x => x.ngaygio), O2.OfName(EChi_tiet_dien_bien_benh, x => x.ngaygio));
            SQL += "         qtdt.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.qtdieutri, x => x.iddienbien), O2.OfName(EChi_tiet_dien_bien_benh, x => x.iddienbien));
            SQL += "         qtdt.giai_doan_benh AS {0}, ".toVFormat(O2.OfName(EChi_tiet_dien_bien_benh, x => x.GIAI_DOAN_BENH));
            SQL += "         dmnhanvien.macc_hanhnghe_cv2348 AS {0}, ".toVFormat(O2.OfName(EChi_tiet_dien_bien_benh, x => x.NGUOI_THUC_HIEN));
            // The trailing constant column means every preceding line can end with a comma.
            SQL += "         '' AS chuan_sql ";
            SQL += " FROM current.qtdieutri AS qtdt ";
            // Wrapping both sides in COALESCE(...,'') makes a NULL key equal an empty string. With
            // a plain =, a NULL key never matches. Because this is a LEFT JOIN, progress rows with
            // no consultation are kept, and their HOI_CHAN is NULL.
            SQL += " LEFT JOIN current.hoichan AS hc ON COALESCE(hc.id,'') = COALESCE(qtdt.iddienbien,'') ";
            SQL += "     AND COALESCE(hc.mabn,'')={0} ".toVFormat(mabn.toPgVAR());
            SQL += "     AND COALESCE(hc.makb,'')={0} ".toVFormat(makb.toPgVAR());
            SQL += "     AND COALESCE(hc.maba,'')={0} ".toVFormat(maba.toPgVAR());
            SQL += " LEFT JOIN current.phauthuat AS pt ON COALESCE(pt.id,'') = COALESCE(qtdt.iddienbien,'') ";
            SQL += "     AND COALESCE(pt.mabn,'')={0} ".toVFormat(mabn.toPgVAR());
            SQL += "     AND COALESCE(pt.makb,'')={0} ".toVFormat(makb.toPgVAR());
            SQL += "     AND COALESCE(pt.maba,'')={0} ".toVFormat(maba.toPgVAR());
            SQL += " LEFT JOIN current.dmnhanvien AS dmnhanvien ON COALESCE(dmnhanvien.manv,'') = COALESCE(qtdt.manv,'') ";
            // The same three patient keys filter the main table and are repeated in each join.
            // This keeps joined rows to the same patient and record.
            SQL += " WHERE   COALESCE(qtdt.mabn,'')={0} ".toVFormat(mabn.toPgVAR());
            SQL += "     AND COALESCE(qtdt.makb,'')={0} ".toVFormat(makb.toPgVAR());
            SQL += "     AND COALESCE(qtdt.maba,'')={0} ".toVFormat(maba.toPgVAR());
            // Rows come back in ascending ngaygio order.
            SQL += " ORDER BY qtdt.{0} ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.qtdieutri, x => x.ngaygio));
            return SQL;
        }

        /// <summary>
        /// Builds one row per current.pskhamha imaging record. Catalogue names come from dmcls, and
        /// the practitioner code comes from dmnhanvien. Text columns are COALESCEd to '' so that
        /// missing catalogue or staff matches yield empty strings rather than NULL.
        /// </summary>
        public string xSQLHinhAnh(string ma_lk)
        {
            string SQL = "";
            SQL += " SELECT    ";
            SQL += "         {0} AS {1}, ".toVFormat(ma_lk.toPgVAR(), O2.OfName(EChi_tiet_cls, x => x.MA_LK));
            SQL += "         COALESCE(dmcls.{0},'') AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.dmcls, x => x.macls_byt), O2.OfName(EChi_tiet_cls, x => x.MA_DICH_VU));
            SQL += "         COALESCE(dmcls.{0},'') AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.dmcls, x => x.ma_chi_so), O2.OfName(EChi_tiet_cls, x => x.MA_CHI_SO));
            SQL += "         COALESCE(dmcls.{0},'') AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.dmcls, x => x.ten_chi_so), O2.OfName(EChi_tiet_cls, x => x.TEN_CHI_SO));
            SQL += "         COALESCE(ha.{0},'') AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.psmotaxn, x => x.mamay), O2.OfName(EChi_tiet_cls, x => x.mamayonhis));
            // GIA_TRI is always an empty string in this result.
            SQL += "         '' AS {0}, ".toVFormat(O2.OfName(EChi_tiet_cls, x => x.GIA_TRI));
            SQL += "         COALESCE(ha.{0},'') AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.pskhamha, x => x.mota_text), O2.OfName(EChi_tiet_cls, x => x.MO_TA));
            SQL += "         COALESCE(ha.{0},'') AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.pskhamha, x => x.ketluan_plaintext), O2.OfName(EChi_tiet_cls, x => x.KET_LUAN));
            SQL += "         ha.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.pskhamha, x => x.ngaycd), O2.OfName(EChi_tiet_cls, x => x.ngayxn));
            // Raw keys come out under fixed aliases, not names from O2.OfName, so readers of the
            // result must use these literal names.
            SQL += "         COALESCE(dmcls.{0},'') AS {1}, ".toVFormat("macls", "dmcls_macls");
            SQL += "         COALESCE(dmcls.{0},'') AS {1}, ".toVFormat("macha", "dmcls_macha");
            SQL += "         COALESCE(ha.{0},'') AS {1}, ".toVFormat("manv", "pg_manv");
            SQL += "         COALESCE(dmnhanvien.{0},'') AS {1}, ".toVFormat("macc_hanhnghe_cv2348", "dmnhanvien_macc_hanhnghe_cv2348");
            // The YYYYMMDDHH24MI format gives a 12-digit, digits-only string. Read as numbers,
            // such strings order the same way as the times they encode. The raw timestamp is also
            // returned as pg_ngaykcb.
            SQL += "        TO_CHAR(ha.ngaykcb,'YYYYMMDDHH24MI') AS pg_ngayyl, ";
            SQL += "        ha.ngaykcb AS pg_ngaykcb, ";
            SQL += "         COALESCE(dmcls.don_vi_do,'') AS DON_VI_DO, ";
            SQL += "         '' AS CHUAN_SQL ";
            SQL += " FROM  current.pskhamha AS ha ";
            SQL += " LEFT JOIN {0} AS dmcls ON dmcls.macls = ha.macls ".toVFormat(O.OfTable(PELBETOR.Entity.currentObj.dmcls));
            SQL += " LEFT JOIN {0} AS dmmamay ON dmmamay.mamay = ha.mamay ".toVFormat(O.OfTable(PELBETOR.Entity.currentObj.dmmamay));
            SQL += " LEFT JOIN " + O.OfTable(PELBETOR.Entity.currentObj.dmnhanvien) + " AS dmnhanvien ON ha.manv = dmnhanvien.manv ";
            // Only mabn and makb filter this query; maba is not used, unlike the progress query.
            SQL += " WHERE   ha.mabn={0} ".toVFormat(mabn.toPgVAR());
            SQL += "     AND ha.makb={0} ".toVFormat(makb.toPgVAR());
            SQL = SQL ?? "";

            return SQL;
        }       
    }
}
