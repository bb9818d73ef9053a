/*
 * Defines a test line, psxetnghiem, and a document header, ctxetnghiem, that holds a list of such
 * lines. The header and its lines share soct and ngayxn. Column metadata for storage travels in
 * the PELBETOR attributes on each property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using PELBETOR.Mitevik.Xetnghiem;
using DevExpress.XtraEditors;
using PELBETOR.Mitevik.Xetnghiem.Entities;


namespace PELBETOR.Mitevik.Xetnghiem.Entities
{
        #region PSxetnghiem

        [Category("xetnghiem")]
        [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
        public class psxetnghiem
        {
        #region Business CODE
            public long Oid { get; set; }
        /// <summary>
        /// Starts as "" rather than null. ctxetnghiem.ghichu has no initializer and starts as null.
        /// </summary>
        public String ghichu { get; set; } = "";

        public psxetnghiem()
            {
            }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Số chứng từ", character_maximum_length_option = 20)]
        public string soct { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã số", character_maximum_length_option = 20)]
        public string maxn { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.timestamp, field_description = "Ngày thực hiện")]
        public DateTime? ngayxn { get; set; }
        /// <summary>
        /// Column metadata gives precision 10 and scale 1, so stored quantities keep one decimal
        /// place.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, field_description = "Số lượng", vdata_type = v_Data_type.decimal_v, numeric_precision_option = 10, numeric_scale_option = 1)]
        public decimal? soluong { get; set; }
        #endregion
    }
        #endregion

        #region ctxetnghiem

        /// <summary>
        /// Document header for test lines, identified by soct and ngayxn.
        /// </summary>
        [Category("xetnghiem")]
        [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
        public class ctxetnghiem
        {

            #region Business CODE

            public long Oid { get; set; }

            public ctxetnghiem()
            {
            }
            [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Số chứng từ", character_maximum_length_option = 20)]
            public string soct { get; set; }
            [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.timestamp, field_description = "Ngày thực hiện")]
            public DateTime? ngayxn { get; set; }

            [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Ghi chú", character_maximum_length_option = 500)]
            public string ghichu { get; set; }

            /// <summary>
            /// Starts as null; nothing shown here fills it.
            /// </summary>
            public List<psxetnghiem> Psxetnghiems { get; set; }
            #endregion
        }
        #endregion
}
