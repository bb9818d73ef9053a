/*
 * Stores one submitted survey choice in the hosquality schema: the topic, vote type and item
 * chosen, any free text, the time, and the client machine. The second constructor builds such a
 * row from a filled-in dmvotedetail. It takes identifiers from that item and the machine values
 * from Option's cached properties. savevotes.CreateVoteCenters uses that constructor for each row
 * it creates. None of the attributed properties here is marked as a primary key.
 */
using PELBETOR;
using PELBETOR.Common;
using System;
using System.Data.Common;
namespace PELBETOR.Entity.HosQuality.RooDb
{

    //Tổng hợp chọn lựa khảo sát

    [PELBETORAttributeOfClass(SchemaName = "hosquality")]
    public class votecenter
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
                // Joins PgMabvbh and datecreate with a hyphen, with the date shown as the current
                // culture's default date-time text. A null part leaves its side empty, e.g.
                // PgMabvbh "A1" with a null datecreate gives "A1-".
                return string.Format("{0}-{1}",
                    PgMabvbh,
                    datecreate);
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
        public votecenter()
        {
            SetDbbase();
        }

        /// <summary>
        /// Copies iddetail and idvote from the item, but takes description and idtopic from its
        /// control properties. The saved text and topic are therefore what was set on the item's
        /// controls, not its own description column.
        /// </summary>
        public votecenter(dmvotedetail dmvotedetail, DateTime dateTime)
        {
            SetDbbase();
            datecreate = dateTime;
            description = dmvotedetail.controlDescription;
            iddetail = dmvotedetail.iddetail;
            idvote = dmvotedetail.idvote;
            idtopic = dmvotedetail.controlidtopic;
            // Option caches these after the first successful read, so every row built in one
            // process gets the same machine values; either one may be empty if its lookup failed.
            machineid = Option.Machineid;
            machinename = Option.MachineName;
        }
        //Ngày tạo
        //Mẫu biểu: 8.8 Kiểu datetime (29)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_datetime2, character_maximum_length_option = 50, field_description = "Ngày tạo")]
        public DateTime? datecreate
        {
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

        //Id chủ đề
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 50, field_description = "Chủ đề bình chọn")]
        public string idtopic
        {
            get;
            set;
        }

        //Id Loại bình chọn
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 50, field_description = "Id loại bình chọn")]
        public string idvote
        {
            get;
            set;
        }

        //Id bình chọn
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 50, field_description = "Id bình chọn")]
        public string iddetail
        {
            get;
            set;
        }

        //MachineName
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 100, field_description = "Tên máy window")]
        public string machinename
        {
            get;
            set;
        }
        //Machineid
        //Mẫu biểu: 1.1 Kiểu văn bản (21)

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.mdata_varchar, character_maximum_length_option = 200, field_description = "Id client")]
        public string machineid
        {
            get;
            set;
        }

        /// <summary>
        /// This returns a copy made by CloneObject from PELBETOR.Common.
        /// </summary>
        public votecenter CloneVoteCenter()
        {
            return this.CloneObject<votecenter>();
        }
    }
}
