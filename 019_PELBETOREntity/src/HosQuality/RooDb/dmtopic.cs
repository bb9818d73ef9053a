using PELBETOR;
using PELBETOR.Common;
using System.Collections.Generic;
using System.Data.Common;
namespace PELBETOR.Entity.HosQuality.RooDb
{
    //Chủ đề bình chọn chất lượng dịch vụ

    [PELBETORAttributeOfClass(SchemaName = "hosquality")]
    public class dmtopic
    {
        public string PgMabvbh
        {
            get;
            set;
        }

        /// <summary>
        /// This builds "PgMabvbh-idtopic", for example "BV01-T1". When PgMabvbh is null, string
        /// concatenation produces "-T1".
        /// </summary>
        public string GdriveName
        {
            get
            {
                return PgMabvbh + "-" + idtopic;
            } 
        }

        public long? Oid
        {
            get;
            set;
        }

        private void SetDbbase()
        {
        }
        /// <summary>
        /// SetDbbase has an empty body, so construction leaves every property at its default.
        /// </summary>
        public dmtopic()
        {
            SetDbbase();
        }

        //Chủ đề bình chọn
        //Mẫu biểu: 2.3. Dữ liệu dạng ký tự, yêu cầu không rỗng (nvarchar(50))

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 50, field_description = "Chủ đề bình chọn")]
        public string idtopic
        {
            // The primary key is capped at 50 characters.
            get;
            set;
        }

        //Diễn giải

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 500, field_description = "Diễn giải")]
        public string description
        {
            get;
            set;
        }

        //Số thứ tự sắp xếp
        //Mẫu biểu: 10.4 Kiểu số nguyên (Sô int)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = PELBETOR.Common.v_Data_type.mdata_numeric, numeric_precision_option = 3, numeric_scale_option = 0, field_description = "Số thứ tự sắp xếp")]
        public decimal? stt
        {
            get;
            set;
        }

        //Danh sách Vote cho dmtopic này        
        public List<dmvote> Dmvotes { get; set; }
    }
}
