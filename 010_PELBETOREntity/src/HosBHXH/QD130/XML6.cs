/*
 * Models one record under the element HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS. Its string
 * properties are tied to the xml130.bang6 table by PELBETORAttributeOfClass and PELBETORAttribute,
 * and to XML child elements by XmlSerializer. ToSerializeXmlBHXH turns a record into XML text
 * through the toSerializeXmlBHXHAutoCDDataByGPT extension and strips the XML declaration. Unless
 * the caller passes true, it also hands the four properties declared after DU_PHONG to
 * XMLRemoveTagByTagName. Two wrapper classes nest a list of records under a CHI_TIEU root with a
 * DSACH level between them. Each wrapper allocates its child in its constructor, so a freshly
 * built root already holds an empty list.
 */
using PELBETOR.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130;

/// <summary>
/// The schema and table named here, together with each property's PELBETORAttribute, decide where a
/// record is stored. The XmlRoot name is the same as the XmlElement name on LISTXML6 below, so a
/// record carries the same tag whether it is serialized alone or inside the list.
/// </summary>
[PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang6")]
[XmlRoot(ElementName = "HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS")]
public class XML6
{
    /// <summary>
    /// With the default byHIV4750 = false, the text goes through the XMLRemoveTagByTagName chain
    /// for four tags; with true, only the declaration is stripped. For example,
    /// ToSerializeXmlBHXH() goes through the chain, while ToSerializeXmlBHXH(true) returns the
    /// serialized text unchanged apart from the declaration.
    /// </summary>
    public string ToSerializeXmlBHXH(bool byHIV4750 = false)
    {
        // Replace matches only this exact declaration text, with double quotes and lower-case
        // utf-8. A declaration written in any other form would stay at the front of the returned
        // string.
        var xml = this.toSerializeXmlBHXHAutoCDDataByGPT(false, false, null).Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>","");
        // The four names passed here are exactly the four properties declared after DU_PHONG. A
        // property added to that group is not affected by this branch unless its name is also
        // added to the chain.
        if (byHIV4750 == false)
            xml = xml.XMLRemoveTagByTagName("KQ_SANG_LOC_LAO")
                .XMLRemoveTagByTagName("LY_DO_KET_THUC_DIEU_TRI")
                .XMLRemoveTagByTagName("NGAY_TAI_KHAM")
                .XMLRemoveTagByTagName("MA_BENH_KT");
        return xml;
    }

    /// <summary>
    /// Every property starts as string.Empty rather than null. XmlSerializer writes an empty string
    /// as an empty element but leaves out a null one, so an unset field still appears as an empty
    /// tag.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LK { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_THE_BHYT { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_CCCD { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_SINH { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string GIOI_TINH { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DIA_CHI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MATINH_CU_TRU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MAHUYEN_CU_TRU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MAXA_CU_TRU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAYKD_HIV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NOI_LAY_MAU_XN { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NOI_XN_KD { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NOI_BDDT_ARV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string BDDT_ARV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_PHAC_DO_DIEU_TRI_BD { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_BAC_PHAC_DO_BD { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LYDO_DTRI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string LOAI_DTRI_LAO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SANG_LOC_LAO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string PHACDO_DTRI_LAO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAYBD_DTRI_LAO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAYKT_DTRI_LAO { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string KQ_DTRI_LAO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LYDO_XNTL_VR { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_XN_TLVR { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string KQ_XNTL_VR { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_KQ_XN_TLVR { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LOAI_BN { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string GIAI_DOAN_LAM_SANG { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NHOM_DOI_TUONG { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_TINH_TRANG_DK { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string LAN_XN_PCR { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_XN_PCR { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_KQ_XN_PCR { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_KQ_XN_PCR { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_NHAN_TT_MANG_THAI { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_BAT_DAU_DT_CTX { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_XU_TRI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_BAT_DAU_XU_TRI { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_KET_THUC_XU_TRI { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_PHAC_DO_DIEU_TRI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_BAC_PHAC_DO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_NGAY_CAP_THUOC_ARV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_CHUYEN_PHAC_DO { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string LY_DO_CHUYEN_PHAC_DO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_CSKCB { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DU_PHONG { get; set; } = string.Empty;

    //Add for HIV, TB ,THALAS

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string KQ_SANG_LOC_LAO { get; set; } = string.Empty;

    /// <summary>
    /// This property, KQ_SANG_LOC_LAO above it, and the two after it are the tags
    /// ToSerializeXmlBHXH sends to XMLRemoveTagByTagName when byHIV4750 is false. Their
    /// PELBETORAttribute mapping to bang6 does not depend on that flag.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string LY_DO_KET_THUC_DIEU_TRI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_TAI_KHAM { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_BENH_KT { get; set; } = string.Empty;


    /// <summary>
    /// This field and makb carry PELBETORAttribute for storage but XmlIgnore for output, so they
    /// never become elements in the XML text.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string mabn { get; set; } = "";

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string makb { get; set; } = "";

    /// <summary>
    /// Has XmlIgnore and no PELBETORAttribute, unlike mabn and makb, so it goes neither to the XML
    /// nor to the column mapping that attribute drives.
    /// </summary>
    [XmlIgnore]
    public string mabenhan { get; set; } = "";
}

/// <summary>
/// This is the middle level of the nesting. Because XmlElement is on the list and there is no
/// XmlArray, each XML6 is written as a direct repeated child of this element, with no extra
/// container around the items.
/// </summary>
[XmlRoot(ElementName = "DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS")] //List<XML6>
public class DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS
{
    public DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS()
    {
        // Allocating the list here lets callers Add records right after construction. With an
        // empty list, this element is written with no record children.
        LISTXML6 = new List<XML6>();
    }

    [XmlElement(ElementName = "HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS")]
    public List<XML6> LISTXML6 { get; set; }
}

/// <summary>
/// Serializing this class produces the root, then one DSACH element, then one
/// HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS element per record in LISTXML6.
/// </summary>
[XmlRoot(ElementName = "CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS")]
public class CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS
{
    public CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS()
    {
        // Without this assignment the member would be null, and XmlSerializer would leave the
        // DSACH element out entirely. With it, even a root with no records still contains an empty
        // DSACH element.
        DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS = new DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS();
    }

    [XmlElement(ElementName = "DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS")]
    public DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS
        DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS { get; set; }
}
