using PELBETOR.Common;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.QD130;

/// <summary>
/// Each property maps to a column of xml130.bang10 through PELBETORAttribute and to a child element
/// of the root named by XmlRoot, so renaming a property changes both the column and the XML tag.
/// </summary>
[PELBETORAttributeOfClass(SchemaName = "xml130", TableName = "bang10")]
[XmlRoot(ElementName = "CHI_TIEU_DU_LIEU_GIAY_NGHI_DUONG_THAI")]
public class XML10
{
    /// <summary>
    /// All fields are strings that default to empty rather than null, so an unset value still
    /// serializes as an element with empty content.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_LK { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_SERI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_CT { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string SO_NGAY { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DON_VI { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string CHAN_DOAN_RV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string TU_NGAY { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DEN_NGAY { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_TTDV { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string TEN_BS { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string MA_BS { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string NGAY_CT { get; set; } = string.Empty;

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    public string DU_PHONG { get; set; } = string.Empty;

    /// <summary>
    /// Marked XmlIgnore, so it is stored in the table through its PELBETORAttribute but never
    /// written to the insurer's XML.
    /// </summary>
    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string mabn { get; set; } = "";

    [PELBETORAttribute(vdata_type = v_Data_type.string_vietnam)]
    [XmlIgnore]
    public string makb { get; set; } = "";
}
