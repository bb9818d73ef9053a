/*
 * Describes one selectable vote item for the hosquality schema, keyed by iddetail and linked to
 * its vote type by idvote. Besides the attributed columns, it carries control properties with no
 * column attribute, which hold what the user chose or typed on screen. savevotes.CreateVoteCenters
 * reads controlValue and controlDescription to pick items. The votecenter constructor copies
 * controlDescription and controlidtopic into the stored row.
 */
using PELBETOR;
using PELBETOR.Common;
using System;
using System.Data.Common;
namespace PELBETOR.Entity.HosQuality.RooDb
{
    //Các mục bình chọn

    [PELBETORAttributeOfClass(SchemaName = "hosquality")]
    public class dmvotedetail
    {
        public string PgMabvbh
        {
            get;
            set;
        }

        public string GdriveName
        {
            get
            {
                // Joins PgMabvbh and iddetail with a hyphen, e.g. "A1" and "D5" give "A1-D5"; a
                // null part becomes empty, giving "-D5" when PgMabvbh is null.
                return PgMabvbh+"-"+iddetail;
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
        /// Starts false, so an item counts as chosen only after this is set to true.
        /// </summary>
        public Boolean controlValue { get; set; } = false;

        public string controlDescription { get; set; } = "";

        public string controlidtopic { get; set; } = "";

        public string controlVoteDescription { get; set; } = "";

        public dmvotedetail()
        {
            SetDbbase();
        }

        //Mã Phiếu Bình chọn
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 50, field_description = "Id bình chọn")]
        public string iddetail
        {
            get;
            set;
        }

        //Mã Loại Phiếu Bình chọn
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 50, field_description = "Id Loại bình chọn")]
        public string idvote
        {
            get;
            set;
        }

        //Mô tả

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
    }
}
