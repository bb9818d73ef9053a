/*
 * Holds one record of the CHI_TIEU_DU_LIEU_TOM_TAT_HO_SO_BENH_AN data as flat string properties.
 * Each property is carried to the xml130.bang8 table through PELBETORAttribute and to an XML child
 * element through XmlSerializer. The class does not convert or check any value, and dates stay as
 * text in the format the inline comments give. Every field defaults to an empty string, so it is
 * written as an empty element rather than dropped. The closing mabn and makb fields are stored but
 * kept out of the XML.
 */
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130;

/// <summary>
/// XmlSerializer writes child elements in property declaration order, so moving a property here
/// changes the element order of the XML produced from this record.
/// </summary>
[PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang8")]
[XmlRoot(ElementName = "CHI_TIEU_DU_LIEU_TOM_TAT_HO_SO_BENH_AN")]
public class XML8
{
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LK { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LOAI_KCB { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string HO_TEN_CHA { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string HO_TEN_ME { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGUOI_GIAM_HO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DON_VI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_VAO { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_RA { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string CHAN_DOAN_VAO { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string CHAN_DOAN_RV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string QT_BENHLY { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string TOMTAT_KQ { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string PP_DIEUTRI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_SINHCON { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_CONCHET { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_CONCHET { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string KET_QUA_DTRI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string GHI_CHU { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_TTDV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_CT { get; set; } = string.Empty; //format YYYYMMdd, string

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_THE_TAM { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DU_PHONG { get; set; } = string.Empty;

    /// <summary>
    /// XmlIgnore keeps this field and makb out of the XML, while PELBETORAttribute still maps both
    /// to bang8.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string mabn { get; set; } = "";

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string makb { get; set; } = "";
}
