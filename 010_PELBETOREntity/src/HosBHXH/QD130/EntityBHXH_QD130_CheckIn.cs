/*
 * Defines the XML shape of a check-in submission and a database row type for tracking sends. With
 * XmlSerializer, CHI_TIEU_TRANG_THAI_KCB holds CHUKYDONVI and one DSACH_TRANG_THAI_KCB. That list
 * holds CheckIn items written as repeated TRANG_THAI_KCB elements. Both constructors create their
 * children, so a new root writes its list element and callers can add items without a null check.
 * Psxml is separate: its PELBETOR attributes map it to table psxml in schema xml130, and it keeps
 * per-record counts, codes and error text.
 */
using PELBETOR.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace PELBETOR.Entity.HosBHXH.QD130
{
    /// <summary>
    /// No property here carries an XML attribute, so each is written as an element named after the
    /// property, in declaration order; reordering properties reorders the output. Strings start
    /// empty, so every element is written even when unset, since XmlSerializer omits only null
    /// strings. The XmlRoot name applies only when a CheckIn is serialized on its own.
    /// </summary>
    [XmlRoot(ElementName = "TRANG_THAI_KCB")]
    public class CheckIn
    {
        public string MA_LK { get; set; } = string.Empty;

        public string STT { get; set; } = string.Empty;

        public string MA_BN { get; set; } = string.Empty;

        public string HO_TEN { get; set; } = string.Empty;

        public string SO_CCCD { get; set; } = string.Empty;

        public string NGAY_SINH { get; set; } = string.Empty;

        public string GIOI_TINH { get; set; } = string.Empty;

        public string MA_THE_BHYT { get; set; } = string.Empty;

        public string MA_DKBD { get; set; } = string.Empty;

        public string GT_THE_TU { get; set; } = string.Empty;

        public string GT_THE_DEN { get; set; } = string.Empty;

        public string MA_DOITUONG_KCB { get; set; } = string.Empty;

        public string NGAY_VAO { get; set; } = string.Empty;

        public string NGAY_VAO_NOI_TRU { get; set; } = string.Empty;

        public string LY_DO_VNT { get; set; } = string.Empty;

        public string MA_LY_DO_VNT { get; set; } = string.Empty;

        public string MA_LOAI_KCB { get; set; } = string.Empty;

        public string MA_CSKCB { get; set; } = string.Empty;

        public string MA_DICH_VU { get; set; } = string.Empty;

        public string TEN_DICH_VU { get; set; } = string.Empty;

        public string MA_THUOC { get; set; } = string.Empty;

        public string TEN_THUOC { get; set; } = string.Empty;

        public string MA_VAT_TU { get; set; } = string.Empty;

        public string TEN_VAT_TU { get; set; } = string.Empty;

        public string NGAY_YL { get; set; } = string.Empty;

        public string DU_PHONG { get; set; } = string.Empty;
    }

    [XmlRoot(ElementName = "DSACH_TRANG_THAI_KCB")]
    public class DSACH_TRANG_THAI_KCB
    {
        public DSACH_TRANG_THAI_KCB()
        {
            LISTCheckIn = new List<CheckIn>();
        }

        /// <summary>
        /// XmlElement on the list writes each item directly under DSACH_TRANG_THAI_KCB with no
        /// wrapper element; an empty list writes no children.
        /// </summary>
        [XmlElement(ElementName = "TRANG_THAI_KCB")]
        public List<CheckIn> LISTCheckIn { get; set; }
    }

    [XmlRoot(ElementName = "CHI_TIEU_TRANG_THAI_KCB")]
    public class CHI_TIEU_TRANG_THAI_KCB
    {
        /// <summary>
        /// Starts empty, so the element is always written, ahead of the list because it is declared
        /// first.
        /// </summary>
        [XmlElement(ElementName = "CHUKYDONVI")]
        public string CHUKYDONVI { get; set; } = "";

        public CHI_TIEU_TRANG_THAI_KCB()
        {
            DSACH_TRANG_THAI_KCB = new DSACH_TRANG_THAI_KCB();
        }

        [XmlElement(ElementName = "DSACH_TRANG_THAI_KCB")]
        public DSACH_TRANG_THAI_KCB DSACH_TRANG_THAI_KCB { get; set; }
    }

    [PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "psxml")]
    public class Psxml
    {
        /// <summary>
        /// Nullable, so an unrecorded date stays null rather than DateTime.MinValue.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Datetime)]
        public DateTime? ngay_ttoan { get; set; }

        [PELBETORAttribute(vdata_type = v_Data_type.Datetime)]
        public DateTime? ngay_checkin { get; set; }

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string ma_lk { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string loaihosokcb { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string mabn { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string makb { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string maba { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string mabattconbh2 { get; set; } = string.Empty;

        /// <summary>
        /// Integer status and counter columns start at 0 and string columns start empty, so a new
        /// row has no nulls except the two dates.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Integer)]
        public int daguibhxh { get; set; } = 0;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string thang_qt { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string nam_qt { get; set; } = string.Empty;

        /// <summary>
        /// checkin_cls, checkin_thuoc and checkin_vtyt sit beside the code strings macls,
        /// mahh_thuoc and mahh_vtyt; each is a plain column, and no link between them is enforced
        /// here.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Integer)]
        public int checkin_cls { get; set; } = 0;

        [PELBETORAttribute(vdata_type = v_Data_type.Integer)]
        public int checkin_thuoc { get; set; } = 0;

        [PELBETORAttribute(vdata_type = v_Data_type.Integer)]
        public int checkin_vtyt { get; set; } = 0;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string macls { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string mahh_thuoc { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Varchar)]
        public string mahh_vtyt { get; set; } = string.Empty;

        /// <summary>Refused sends of the dossier and of the check-in, with the gateway's last answer.</summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Integer)]
        public int hoso_error { get; set; } = 0;

        /// <summary>
        /// Typed Text rather than Varchar, unlike the code columns above.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Text)]
        public string hoso_error_message { get; set; } = string.Empty;

        [PELBETORAttribute(vdata_type = v_Data_type.Integer)]
        public int checkin_error { get; set; } = 0;

        [PELBETORAttribute(vdata_type = v_Data_type.Text)]
        public string checkin_error_message { get; set; } = string.Empty;
    }

}
