/*
 * Holds one outgoing SMS record in the smscenter schema: recipient, patient and visit codes, raw
 * text, template id, send mode and schedule, and the result of sending. The enum-typed properties
 * (kindApi, kindsend, resultsend, kindhissms, kinhbenhnhan) are views over string columns: setters
 * write value.toVString(), and getters parse the string back, falling back to a default that is
 * also written into the column. Patient details are kept as a JSON string through GetBenhnhanInfo
 * and SetBenhnhanInfo. pgid and GdriveName are computed on each read rather than stored.
 */
using System;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.Entity.Smscenter.RooDb
{
    [PELBETORAttributeOfClass(SchemaName = "smscenter")]
    public class content
    {
        private void SetDbbase()
        {
        }
        public string PgMabvbh { get; set; }
        /// <summary>
        /// Joins five parts with dashes: PgMabvbh, pgid, mabn, makb and the send-mode string. pgid
        /// depends on createdate, so the name stays the same between reads only once createdate is
        /// set.
        /// </summary>
        public string GdriveName => string.Format("{0}-{1}-{2}-{3}-{4}",PgMabvbh, pgid, mabn, makb, kindsendstr.toVString());
        public content()
        {
            this.SetDbbase();
        }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 20, field_description = "Id dữ liệu")]
        public long? pgid {
            get
            {
                var datenow = DateTime.Now;
                if(createdate.IsNotNull()) datenow = createdate.toDateTime();
                return datenow.CurrentTimeMillis();
            }
                
        }
        /// <summary>
        /// mabn, makb, rawcontent and idtemplate are the four properties marked IsPrimaryKey, so
        /// together they form the key columns of this record.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 15, field_description = "Mã bệnh nhân")]
        public string mabn { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 15, field_description = "Mã khám bệnh")]
        public string makb { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 15, field_description = "Số điện thoại")]
        public string phone { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.ntext, field_description = "Nội dung")]
        public string rawcontent { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 15, field_description = "Kiểu kết nối api")]
        public string kindapistr { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 15, field_description = "Kiểu tin nhắn")]
        public string kindsendstr { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.datetime, field_description = "Ngày hệ thống")]
        public DateTime? createdate { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.datetime, field_description = "Ngày định thời gian gửi")]
        public DateTime? timersend { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 15, field_description = "Tài khoản tạo tin nhắn")]
        public string userhis { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.ntext, field_description = "Para tạo tin nhắn")]
        public string paraInfo { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 30, field_description = "Kết quả gửi tin nhắn lên Api")]
        public string resultsendstr { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.datetime, field_description = "Ngày thực hiện gửi")]
        public DateTime? resultsendtime { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 30, field_description = "Loại tin nhắn theo nghiệp vụ")]
        public string kindhissmsstr { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 30, field_description = "Loại bệnh nhân")]
        public string kindbenhnhanstr { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 500, field_description = "Thông tin bệnh nhân")]
        public string benhnhaninfostr { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Mã số tin nhắn mẫu")]
        public string idtemplate { get; set; }

        public KindApi kindApi
        {
            get {
                // If parsing throws, the getter both returns Viettel and overwrites kindapistr
                // with it, so just reading the property can change a value that is saved later.
                try { return kindapistr.ToEnum<KindApi>(); } catch { kindapistr = KindApi.Viettel.toVString(); return KindApi.Viettel; }
            }
            set {
                kindapistr = value.toVString();
            }
        }
        public KindSend kindsend
        {
            get
            {
                // A kindsendstr that cannot be parsed falls back to Timer, not Immediate, and the
                // fallback is stored.
                try { return kindsendstr.ToEnum<KindSend>(); } catch { kindsendstr = KindSend.Timer.toVString(); return KindSend.Timer; }
            }
            set
            {
                kindsendstr = value.toVString();
            }
        }
        public ResultSend resultsend
        {
            get
            {
                // Any string that ToEnum cannot parse reads as Unsend, and resultsendstr is
                // rewritten to match.
                try { return resultsendstr.ToEnum<ResultSend>(); } catch { resultsendstr = ResultSend.Unsend.toVString(); return ResultSend.Unsend; }
            }
            set
            {
                resultsendstr = value.toVString();
            }
        }
        public KindHisSms kindhissms
        {
            get
            {
                // The fallback is KXD, whose label from SmsCenter.KindHisSmsToString marks an
                // undetermined kind.
                try { return kindhissmsstr.ToEnum<KindHisSms>(); } catch { kindhissmsstr = KindHisSms.KXD.toVString(); return KindHisSms.KXD; }
            }
            set
            {
                kindhissmsstr = value.toVString();
            }
        }
        public KindBenhnhan kinhbenhnhan
        {
            get
            {
                // The fallback is Edefault, and it is written back into kindbenhnhanstr.
                try { return kindbenhnhanstr.ToEnum<KindBenhnhan>(); } catch { kindbenhnhanstr = KindBenhnhan.Edefault.toVString(); return KindBenhnhan.Edefault; }
            }
            set
            {
                kindbenhnhanstr = value.toVString();
            }
        }
        public BenhnhanInfo GetBenhnhanInfo(){
            // Returns a new BenhnhanInfo instead of throwing when the stored string cannot be
            // deserialized.
            try { return benhnhaninfostr.ToJsonNewtonDeSerialize<BenhnhanInfo>(); } catch { return new BenhnhanInfo(); }
        }
        public void SetBenhnhanInfo(BenhnhanInfo benhnhanInfo)
        {
            // A null argument is replaced by a new BenhnhanInfo before serializing, so null input
            // overwrites the previous string with the serialized form of a fresh instance.
            if (benhnhanInfo.IsNull()) benhnhanInfo = new BenhnhanInfo();
            this.benhnhaninfostr = benhnhanInfo.ToCustomJson();
        }
        /// <summary>
        /// Oid has no column attribute, unlike the mapped properties above.
        /// </summary>
        public long Oid { get; set; }
    }
}
