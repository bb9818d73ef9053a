/*
 * Describes rows of three linked administrative catalogues, plus one flattened row type that
 * combines them, so that a data layer can map each class onto a table or view in the "danhmuc"
 * schema. Every class is a plain property bag. The metadata sits in attributes: the schema name,
 * which property is the key, a column type and length, and a label. The classes are linked by
 * repeated string codes rather than object references. DMHuyen and DMXa hold the codes of their
 * parent rows, and dmhanhchinh holds the codes and names of all three levels. The classes share no
 * state and have no required call order.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using PELBETOR.Adapter;
using PELBETOR.Common;
using PELBETOR.SQL;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace PELBETOR.Mitevik.Dental.Forms
{
    /// <summary>
    /// Province catalogue row keyed by matinh. DMHuyen.matinh and DMXa.matinh copy this key under
    /// the same name and with the same 20-character limit, so a longer code would not fit in those
    /// fields.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class DMTinh
    {
        /// <summary>
        /// The same length appears three times: in the GroupName text, in StringLength and in
        /// character_maximum_length_option. All three must change together. For example, a
        /// 30-character code needs "varchar(30)", StringLength(30) and option 30.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã tỉnh", Description = "Mã tỉnh", GroupName = "varchar(20)")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã tỉnh", character_maximum_length_option = 20)]
        public string matinh { get; set; } = "";
        /// <summary>
        /// A name field, not a key, allowing up to 100 characters. Like every string here it starts
        /// as "", so a new instance never holds null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên tỉnh", Description = "Tên tỉnh", GroupName = "varchar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên tỉnh", character_maximum_length_option = 100)]
        public string tentinh { get; set; } = "";
        public DMTinh()
        {
        }

        /// <summary>
        /// oid has no mapping attributes, unlike the catalogue columns, so the data layer gets
        /// no label, length or key flag for it.
        /// </summary>
        public long oid { get; set; }
    }

    /// <summary>
    /// District catalogue row keyed by mahuyen. Its matinh points to the owning DMTinh row by value
    /// only.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class DMHuyen
    {
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã huyện", Description = "Mã huyện", GroupName = "varchar(20)")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã huyện", character_maximum_length_option = 20)]
        public string mahuyen { get; set; } = "";
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên huyện", Description = "Tên huyện", GroupName = "varchar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên huyện", character_maximum_length_option = 100)]
        public string tenhuyen { get; set; } = "";
        /// <summary>
        /// matinh is not flagged as a key here. Only mahuyen takes part in a row's identity, so the
        /// province code is data, not part of the key.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã tỉnh", Description = "Mã tỉnh", GroupName = "varchar(20)")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã tỉnh", character_maximum_length_option = 20)]
        public string matinh { get; set; } = "";
        public DMHuyen()
        {
        }

        /// <summary>
        /// Unlike the strings, oid carries no attributes and defaults to 0 on a new instance.
        /// </summary>
        public long oid { get; set; }
    }

    /// <summary>
    /// Commune catalogue row keyed by maxa. It stores both parent codes, matinh and mahuyen,
    /// instead of reaching the province through the district.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class DMXa
    {
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã xã", Description = "Mã xã", GroupName = "varchar(20)")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã xã", character_maximum_length_option = 20)]
        public string maxa { get; set; } = "";
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên xã", Description = "Tên xã", GroupName = "varchar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên xã", character_maximum_length_option = 100)]
        public string tenxa { get; set; } = "";
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã tỉnh", Description = "Mã tỉnh", GroupName = "varchar(20)")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã tỉnh", character_maximum_length_option = 20)]
        public string matinh { get; set; } = "";
        /// <summary>
        /// mahuyen is another non-key link with the same 20-character limit as DMHuyen.mahuyen.
        /// Nothing in this class checks that matinh and mahuyen belong to the same province.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mã huyện", Description = "Mã huyện", GroupName = "varchar(20)")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã huyện", character_maximum_length_option = 20)]
        public string mahuyen { get; set; } = "";
        public DMXa()
        {
        }
        public long oid { get; set; }
    }

    /// <summary>
    /// This class has no Category attribute and no Display or StringLength annotations, so only
    /// PELBETORAttribute describes its columns. It repeats the code and name of each level:
    /// tentinh/matinh, tenhuyen/mahuyen and tenxa/maxa.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class dmhanhchinh
    {
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên tỉnh", character_maximum_length_option = 100)]
        public string tentinh { get; set; } = "";
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã tỉnh", character_maximum_length_option = 20)]
        public string matinh { get; set; } = "";
        /// <summary>
        /// The name fields keep the same 100-character limit as in the single-level classes, so the
        /// values copied from DMHuyen fit unchanged.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên huyện", character_maximum_length_option = 100)]
        public string tenhuyen { get; set; } = "";
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã huyện", character_maximum_length_option = 20)]
        public string mahuyen { get; set; } = "";
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên xã", character_maximum_length_option = 100)]
        public string tenxa { get; set; } = "";
        /// <summary>
        /// maxa is the only key in the combined view, so each row stands for exactly one
        /// commune. The province and district fields repeat its parents and are not keys.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã xã", character_maximum_length_option = 20)]
        public string maxa { get; set; } = "";
        /// <summary>
        /// The parameterless constructor sets nothing. Every string already starts as "" through
        /// its initialiser, and oid starts at 0.
        /// </summary>
        public dmhanhchinh()
        {

        }
        /// <summary>
        /// oid is declared the same way as in the other three classes and has no mapping attribute.
        /// </summary>
        public long oid { get; set; }
    }
}
