/*
 * Holds a print layout row in the danhmuc schema: an id of up to 255 characters, an XML text, and
 * a print configuration kept twice, as the jsonoption string and as the option object. The two are
 * not kept in step automatically, so call JsonToOption after jsonoption is loaded and OptionToJson
 * before it is saved.
 */
using System.Collections.Generic;
using PELBETOR.Common;
namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Bảng danh mục trang in
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class trangin
    {
        public long oid { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = true,
        vdata_type = PELBETOR.Common.v_Data_type.v_string,
        character_maximum_length_option = 255, column_default = "", field_description = "Mã trang in")]
        public string id { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,
        vdata_type = PELBETOR.Common.v_Data_type.v_string,
        character_maximum_length_option = 100, column_default = "", field_description = "Diễn giải")]
        public string diengiai { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true,
        vdata_type = PELBETOR.Common.v_Data_type.v_string, field_description = "Xml trang in XtraReport")]
        /// <summary>
        /// XML của XtraReport
        /// </summary>
        public string xml { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true,
        vdata_type = PELBETOR.Common.v_Data_type.v_string, field_description = "Cấu hình in ấn")]
        /// <summary>
        /// Cấu hình in ấn JSon DsOptionPrintV2
        /// </summary>
        public string jsonoption { get; set; }

        /// <summary>
        /// Carries no PELBETORAttribute and no initializer, so it stays null until JsonToOption
        /// runs or a caller assigns it.
        /// </summary>
        public Entity.Common.DsOptionPrintV2 option { get; set; }

        /// <summary>
        /// Builds a new list on every read from the three slots Trangin_1, Trangin_2 and Trangin_3,
        /// in that order, skipping any that fail IsNotNull. For example, with only slots 1 and 3
        /// set it returns two items. Adding to the result does not change option.
        /// </summary>
        public List<Entity.Common.OptionPrintV2> DsPrintByOption
        {
            get
            {
                if (option.IsNotNull())
                {
                    List<Entity.Common.OptionPrintV2> resuilt = new List<PELBETOR.Entity.Common.OptionPrintV2>();
                    if (option.Trangin_1.IsNotNull()) resuilt.Add(option.Trangin_1);
                    if (option.Trangin_2.IsNotNull()) resuilt.Add(option.Trangin_2);
                    if (option.Trangin_3.IsNotNull()) resuilt.Add(option.Trangin_3);
                    return resuilt;
                }
                else return new  List<Entity.Common.OptionPrintV2>();
            }
        }
        /// <summary>
        /// Dữ liệu in ấn từ JSON => Options
        /// </summary>
        public void JsonToOption()
        {
            // An empty jsonoption gives a fresh default DsOptionPrintV2 instead of deserialising,
            // so option is set on both paths.
            if (jsonoption.IsEmpty()) option = new Entity.Common.DsOptionPrintV2();
            else option = jsonoption.ToJsonNewtonDeSerialize<Entity.Common.DsOptionPrintV2>();
        }

        /// <summary>
        /// Dữ liệu in ấn từ Options => JSON
        /// </summary>
        public void OptionToJson()
        {
            // Overwrites jsonoption with the serialised option, replacing whatever text was there.
            jsonoption = option.ToJsonNewtonSerialize();
        }
    }
}
