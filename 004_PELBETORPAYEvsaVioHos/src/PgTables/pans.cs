/*
 * Describes a row in the "pay" schema that links a card number to a patient, with account holder
 * details, an sbh_token column, and the mapping date and user. patientid and pan are both marked
 * IsPrimaryKey, so the pair identifies a row and one patient may appear with several cards.
 */
using PELBETOR.Common;
using System;
using System.Windows.Forms;
using PELBETOR.Entity.current;
using PELBETOR.PAY.EvsaVio.Apis.Leasedline;
using PELBETOR.PAY.EvsaVio.Hos.Entities;

namespace PELBETOR.PAY.EvsaVio.Hos.PgTables
{
    [PELBETORAttributeOfClass(SchemaName = "pay")]
    public class pans
    {
        public pans()
        {
        }
        /// <summary>
        /// Only pan and mabn are required; the other details default to empty strings, not null, so
        /// a row built here holds "" in those columns unless set later, while sbh_token, ngaymapthe
        /// and taikhoan stay null.
        /// </summary>
        public pans(string pan, string mabn, string hotenbenhnhan = "", string sotaikhoan = "", string ngayphathanhthe = "", string socmnd = "", string sodienthoai = "")
        {
            this.pan = pan;
            this.patientid = mabn;
            this.acctname = hotenbenhnhan;
            this.acctno = sotaikhoan;
            this.issuedate = ngayphathanhthe;
            this.identifycardno = socmnd;
            this.phonenumber = sodienthoai;
        }

        [PELBETORAttribute(IsPrimaryKey = true, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 30, field_description = "Mã bệnh nhân")]
        public string patientid { get; set; }
        [PELBETORAttribute(IsPrimaryKey = true, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 30, field_description = "Số thẻ ATM")]
        public string pan { get; set; }


        /// <summary>
        /// acctname receives hotenbenhnhan from the constructor and allows up to 100 characters.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 100, field_description = "Số thẻ ATM")]
        public string acctname { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 50, field_description = "Số tài khoản ATM")]
        public string acctno { get; set; }
        /// <summary>
        /// issuedate is a text column of at most 10 characters, not a date, and the constructor
        /// copies ngayphathanhthe into it without parsing.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 10, field_description = "Ngày phát hành thẻ")]
        public string issuedate { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
           character_maximum_length_option = 20, field_description = "Số chứng minh nhân dân")]
        public string identifycardno { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
           character_maximum_length_option = 20, field_description = "Số điện thoại")]
        public string phonenumber { get; set; }

        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 100, field_description = "SHB token")]
        public string sbh_token { get; set; }
        /// <summary>
        /// ngaymapthe is a nullable date that neither constructor sets.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Date, field_description = "Ngày thực hiện map thẻ")]
        public DateTime? ngaymapthe { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
          character_maximum_length_option = 50, field_description = "Tài khoản thực hiện")]
        public string taikhoan { get; set; }
    }
}
