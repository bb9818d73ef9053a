/*
 * Catalog record for a test entry, keyed by maxn. It can start a new psxetnghiem line for that
 * entry.
 */
using DevExpress.XtraEditors;
using PELBETOR.Common;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Mitevik.Xetnghiem.Entities
{
        #region dmxetnghiem

        [Category("xetnghiem")]
        [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
        public class dmxetnghiem
        {

            #region Business CODE
            public long Oid { get; set; }

            public dmxetnghiem()
            {
            }
            /// <summary>
            /// maxn carries both data-annotation key and length rules and the PELBETOR column
            /// metadata, each with a limit of 20.
            /// </summary>
            [Key]
            [Display(AutoGenerateField = true, Name = "Mã XN",
            Description = "Mã xét nghiệm", GroupName = "varchar(20)")]
            [StringLength(20)]
            [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã số", character_maximum_length_option = 20)]
            public string maxn { get; set; }

            [Display(AutoGenerateField = true, Name = "Tên XN",
            Description = "Tên xét nghiệm", GroupName = "varchar(255)")]
            [StringLength(255)]
            [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên xét nghiệm", character_maximum_length_option = 255)]
            public string tenxn { get; set; }
            /// <summary>
            /// Column metadata allows up to four integer digits, with no decimals.
            /// </summary>
            [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, field_description = "Số lượng", vdata_type = v_Data_type.decimal_v, numeric_precision_option = 4, numeric_scale_option = 0)]
            public decimal? sort { get; set; }

            /// <summary>
            /// The new line gets only maxn and a quantity of 0. soct and ngayxn stay unset, and
            /// ghichu starts as "" from psxetnghiem's initializer.
            /// </summary>
            public psxetnghiem CreatePsxetnghiem()
            {
                psxetnghiem p = new psxetnghiem() { maxn = this.maxn, soluong = 0, };
                return p;
            }
            #endregion
        }
        #endregion
}
