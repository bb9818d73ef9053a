/*
 * Defines an area row in the danhmuc schema with a 3-character id, a 50-character name, a status
 * kept as text and an optional image. vitri.idkhuvuc declares a foreign key to this id, so
 * positions are grouped under areas.
 */
using PELBETOR.Common;


namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục Khu vực
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class khuvuc
    {
        public long oid { get; set; }
        
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = true,
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 3, column_default = "", field_description = "Mã khu vực")]
        public string id { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, 
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 50, column_default = "", field_description = "Tên khu vực")]
        public string diengiai { get; set; } = "";

        //Trang thai
        [PELBETOR.Common.PELBETORAttribute( vdata_type = PELBETOR.Common.v_Data_type.v_string,
                                   character_maximum_length_option = 20, field_description = "Trạng thái hiệu lực")]
        public string vHieuluc { get; set; } = v_Hieuluc.Sudung.ToString();

        /// <summary>
        /// Round-trips through vHieuluc: the setter stores the member name, and the getter parses
        /// it back.
        /// </summary>
        public v_Hieuluc hieuluc
        {
            set
            {
                vHieuluc = value.ToString();
            }
            get
            {
                try
                {
                    return vHieuluc.ToEnum<v_Hieuluc>();
                }
                catch
                {
                    // Any failure of the conversion yields Sudung, which is also the initial value
                    // of vHieuluc.
                    return v_Hieuluc.Sudung;
                }
            }
        }
        /// <summary>
        /// IsEmpty = true marks the image as the one optional column here; the other declared
        /// columns either set IsEmpty = false or leave it out.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, vdata_type = PELBETOR.Common.v_Data_type.v_binary, field_description = "Hình ảnh")]
        public byte[]  imgage { get; set; }
    }
}
