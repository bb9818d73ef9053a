/*
 * Describes one field definition in the smscenter schema: its id, description, text format, field
 * kind, format pattern, allowed values and two flags. The kind and text format are stored as
 * strings and exposed through KindFieldType and KindText, whose getters repair an unreadable
 * stored string by writing back the default. GdriveName is computed on each read and not stored:
 * PgMabvbh "t1" and idfield "f2" give "t1-f2", and a null part becomes empty in the concatenation,
 * giving "t1-".
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Smscenter.RooDb
{
    /// <summary>
    /// Nội dung field
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "smscenter")]
    public class dmfields
    {
        /// <summary>
        /// Tên table
        /// </summary>
        public string PgMabvbh { get; set; }
        /// <summary>
        /// Tên file gdrive
        /// </summary>
        public String GdriveName { get => PgMabvbh + "-" + idfield; }

        /// <summary>
        /// Nullable and without an attribute, unlike the declared columns below.
        /// </summary>
        public long? Oid { get; set; }
        private void SetDbbase()
        {
        }

        /// <summary>
        /// The property initializers run before this body, so the assignments here leave isnotempty
        /// true and isVietnamkhongdau false either way.
        /// </summary>
        public dmfields()
        {
            SetDbbase();
            isnotempty = true;
            isVietnamkhongdau = false;
        }
        /// <summary>
        /// Mã số field
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true,
            vdata_type = PELBETOR.Common.v_Data_type.v_string,
            character_maximum_length_option = 50,
                 field_description = "Mã số field")]
        public string idfield { get; set; }

        /// <summary>
        /// Diễn giải
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false,
             vdata_type = PELBETOR.Common.v_Data_type.v_string,
             character_maximum_length_option = 500,
             field_description = "Diễn giải field")]
        public string description { get; set; }






        /// <summary>
        /// Format chuỗi dữ liệu
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false,
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
             character_maximum_length_option = 100,
         field_description = "Format chuỗi dữ liệu")]
        public String kindtextstr { get; set; } = PELBETOR.Common.ClsExtensionMethods.toVString(KindText.Originally);
        /// <summary>
        /// Kiểu dữ liệu
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false,
          vdata_type = PELBETOR.Common.v_Data_type.v_string,
              character_maximum_length_option = 30,
          field_description = "Kiểu dữ liệu")]
        public string kindfieldtypestr { get; set; }
        /// <summary>
        /// Format dữ liệu
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false,
       vdata_type = PELBETOR.Common.v_Data_type.v_string,
           character_maximum_length_option = 100,
       field_description = "Format dữ liệu")]
        public string formattype { get; set; }

        /// <summary>
        /// Danh sách những dữ liệu chọn bởi người dùng (,)
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false,
             vdata_type = PELBETOR.Common.v_Data_type.v_text,

         field_description = "Dữ liệu chọn bởi người dùng")]
        public string optionvalues { get; set; }
        /// <summary>
        /// Dữ liệu không được rỗng
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false,
          vdata_type = PELBETOR.Common.v_Data_type.v_bool,

      field_description = "Dữ liệu không được rỗng")]
        public bool? isnotempty { get; set; } = true;

        /// <summary>
        /// Chuyển sang Tiếng Việt không dấu
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false,
        vdata_type = PELBETOR.Common.v_Data_type.v_bool,
    field_description = "Chuyển sang Tiếng Việt không dấu")]
        public bool? isVietnamkhongdau { get; set; } = false;
        /// <summary>
        /// Reading has a side effect: if kindfieldtypestr does not convert, the getter overwrites
        /// it with the toVString form of Text and returns Text. A plain read can therefore change a
        /// row that is later saved.
        /// </summary>
        public KindFieldType KindFieldType
        {
            get
            {
                try
                {
                    return kindfieldtypestr.ToEnum<KindFieldType>();
                }
                catch
                {
                    kindfieldtypestr = (KindFieldType.Text).toVString();
                    return KindFieldType.Text;
                }
            }
            set
            {
                // Stores value.toVString(), the same conversion the getter uses for its fallback.
                kindfieldtypestr = value.toVString();

            }
        } 
        /// <summary>
        /// Same repair-on-read pattern for kindtextstr, with Originally as the fallback, matching
        /// the initial value of kindtextstr.
        /// </summary>
        public KindText KindText
        {
            get
            {
                try
                {
                    return kindtextstr.ToEnum<KindText>();
                }
                catch
                {
                    kindtextstr = (KindText.Originally).toVString();
                    return KindText.Originally;
                }
            }
            set
            {
                // Writes the toVString form of the chosen member over kindtextstr.
                kindtextstr = value.toVString();

            }
        }
    }
}
