/*
 * Describes one DU_LIEU_GIAY_CHUNG_SINH record, mapped to the xml130.bang9 table through
 * PELBETORAttribute and to XML through XmlSerializer. Two wrapper classes place records in a batch
 * document. A filled XML9 is added to the DSACH_GIAYCHUNGSINH list, which sits inside the
 * CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH root. Serializing the root yields the root element, then the
 * list element, then one DU_LIEU_GIAY_CHUNG_SINH element per record. Both wrappers create their
 * child in the constructor, so the root can be filled without null checks. Every value is a
 * string, dates and counts included.
 */
using PELBETOR.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130;

/// <summary>
/// The XmlRoot name is the same as the XmlElement name on LISTXML9, so a record has the same tag
/// whether it is serialized alone or inside the list.
/// </summary>
[PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang9")]
[XmlRoot(ElementName = "DU_LIEU_GIAY_CHUNG_SINH")]
public class XML9
{
    /// <summary>
    /// The string.Empty defaults mean every unset field is written as an empty element; a null
    /// value would instead be left out of the XML.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LK { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_BHXH_NND { get; set; } = string.Empty;

    /// <summary>
    /// Has no PELBETORAttribute, unlike its neighbours, so any mapping that depends on that
    /// attribute passes over this field; it is still written to the XML.
    /// </summary>
    public string MA_THE_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string HO_TEN_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAYSINH_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_DANTOC_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_CCCD_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAYCAP_CCCD_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NOICAP_CCCD_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NOI_CU_TRU_NND { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_QUOCTICH { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MATINH_CU_TRU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MAHUYEN_CU_TRU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MAXA_CU_TRU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string HO_TEN_CHA { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_THE_TAM { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string HO_TEN_CON { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string GIOI_TINH_CON { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_CON { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string LAN_SINH { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_CON_SONG { get; set; } = string.Empty;

    /// <summary>
    /// Like every field here this is held as text, so this class checks no numeric range or unit.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string CAN_NANG_CON { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_SINH_CON { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NOI_SINH_CON { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string TINH_TRANG_CON { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SINHCON_PHAUTHUAT { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SINHCON_DUOI32TUAN { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string GHI_CHU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGUOI_DO_DE { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGUOI_GHI_PHIEU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_CT { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string QUYEN_SO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_TTDV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DU_PHONG { get; set; } = string.Empty;

    /// <summary>
    /// This field and makb are stored through PELBETORAttribute but excluded from the XML by
    /// XmlIgnore.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string mabn { get; set; } = "";

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string makb { get; set; } = "";
}

/// <summary>
/// XmlElement on LISTXML9, with no XmlArray, makes each record a direct repeated child of this
/// element instead of nesting the records in a further container.
/// </summary>
[XmlRoot(ElementName = "DSACH_GIAYCHUNGSINH")] //List<XML9>
public class DSACH_GIAYCHUNGSINH
{
    public DSACH_GIAYCHUNGSINH()
    {
        // Created here so records can be added at once. An empty list writes this element with no
        // record children.
        LISTXML9 = new List<XML9>();
    }

    [XmlElement(ElementName = "DU_LIEU_GIAY_CHUNG_SINH")]
    public List<XML9> LISTXML9 { get; set; }
}

[XmlRoot(ElementName = "CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH")]
public class CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH
{
    public CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH()
    {
        // A null member would make XmlSerializer leave the DSACH_GIAYCHUNGSINH element out.
        // Creating it here keeps that element in the output even when there are no records.
        DSACH_GIAYCHUNGSINH = new DSACH_GIAYCHUNGSINH();
    }

    [XmlElement(ElementName = "DSACH_GIAYCHUNGSINH")]
    public DSACH_GIAYCHUNGSINH DSACH_GIAYCHUNGSINH { get; set; }
}
