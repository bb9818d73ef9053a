/*
 * Holds an SMS template in the smscenter schema whose content contains placeholders written as
 * {name}. GetInputFields extracts the distinct placeholder names. CheckInputFielsByParas uses it
 * to test whether a parameter dictionary supplies every name, and GetDicCreateRawContent uses it
 * to pair each name's dmfields definition with the supplied value. kindsend and kindhissms wrap
 * string columns with the same parse-or-default rule as content, while songaytimer and fieldtimer
 * hold the scheduling settings.
 */
using System;
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System.Linq;
using System.Data;

namespace PELBETOR.Entity.Smscenter.RooDb
{
    [PELBETORAttributeOfClass(SchemaName = "smscenter")]
    public class dmtemplates
    {
        public string PgMabvbh { get; set; }
        /// <summary>
        /// Identifies the template by PgMabvbh and idtemplate; for example, PgMabvbh A and
        /// idtemplate T1 give A-T1.
        /// </summary>
        public string GdriveName => PgMabvbh + "-" + idtemplate;
        public long? Oid { get; set; }
        private void SetDbbase()
        {
        }
        public dmtemplates()
        {
            this.SetDbbase();
        }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Mã số tin nhắn mẫu")]
        public string idtemplate { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 500, field_description = "Diễn giải")]
        public string description { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 3000, field_description = "Nội dung tin nhắn mẫu")]
        public string content { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 30, field_description = "Loại gửi tin nhắn")]
        public string kindsendstr { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 30, field_description = "Loại tin nhắn theo nghiệp vụ")]
        public string kindhissmsstr { get; set; }
        public KindSend kindsend
        {
            get
            {
                // A parse failure stores and returns Timer, matching content.kindsend.
                try { return kindsendstr.ToEnum<KindSend>(); } catch { kindsendstr = KindSend.Timer.toVString(); return KindSend.Timer; }
            }
            set
            {
                kindsendstr = value.toVString();
            }
        }
        public KindHisSms kindhissms
        {
            get
            {
                // Same rule as kindsend, with KXD as the stored fallback.
                try { return kindhissmsstr.ToEnum<KindHisSms>(); } catch { kindhissmsstr = KindHisSms.KXD.toVString(); return KindHisSms.KXD; }
            }
            set
            {
                kindhissmsstr = value.toVString();
            }
        }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.numeric, numeric_scale_option = 0, numeric_precision_option = 2, field_description = "Số ngày để định thời gian gửi")]
        public decimal? songaytimer { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Field data để tính ngày timer, không cấu hình sẽ lấy ngày tạo")]
        public string fieldtimer { get; set; }
        /// <summary>
        /// 2024/12/04
        /// Hàm dùng để lấy ds các field dùng để insert into template
        /// </summary>
        /// <returns></returns>
        public List<string> GetInputFields()
        {
            List<string> dsFields = new List<string>();
            // Names are read only when content is non-empty and contains both braces; otherwise
            // the list stays empty. For example, if getStringBetween returns the text of each {…}
            // pair, "Hẹn {ngayhentaikham} tại {tenphongkham}, {ngayhentaikham}" yields
            // ngayhentaikham and tenphongkham once each after Distinct.
            if(this.content.IsNotEmptyOnGas() && this.content.ContainsIgnoreCaseByAnd(new String[] { "{", "}" }))
                dsFields = content.getStringBetween("{","}").Distinct().ToList();
            return dsFields;
        }
        /// <summary>
        /// 2024/12/04
        /// Hàm thực hiện kiểm tra danh sách dictionary input truyền vào có match với danh sách trường data cần fill vào template hay ko?
        /// </summary>
        /// <param name="dicParas"></param>
        /// <returns></returns>
        public bool CheckInputFielsByParas(Dictionary<string, object> dicParas)
        {
            // Returns true when every placeholder name is a key in dicParas, and extra keys are
            // allowed. A template without placeholders returns true even for a null or empty
            // dictionary.
            var dsFields = this.GetInputFields();
            if(dsFields.IsNullOrNotAny()) dsFields = new List<string>();
            dsFields = dsFields.Distinct().ToList();
            var dsParas = new List<string>();
            if(dicParas.IsNotNullAndAny()) dsParas = dicParas.Select(x => x.Key).Distinct().ToList();
            // Except compares with default, case-sensitive string equality, so a key Hotenbenhnhan
            // does not satisfy {hotenbenhnhan} here, while GetDicCreateRawContent matches dmfields
            // ignoring case. For example, placeholders hotenbenhnhan and ngayhentaikham with only
            // hotenbenhnhan supplied leave ngayhentaikham, so the result is false.
            var Except = dsFields.Except(dsParas);
            return Except.IsNullOrNotAny();
        }
        /// <summary>
        /// 2024/12/04
        /// Hàm thực hiện Create Dictionary Input
        /// </summary>
        /// <param name="dmfields"></param>
        /// <param name="dicParas"></param>
        /// <returns></returns>
        public Dictionary<dmfields, object> GetDicCreateRawContent(List<dmfields> dmfields, Dictionary<string, object> dicParas)
        {
            // Only placeholders that match some dmfields idfield get an entry: unmatched names are
            // dropped, and a matched name with no key in dicParas maps to null. When several
            // definitions match, the first one is used.
            var resultDic = new Dictionary<dmfields, object>();
            var dsFields = this.GetInputFields();
            if (dsFields.IsNotNullAndAny())
            {
                // dmfields and dicParas are dereferenced inside this loop, so both must be
                // non-null whenever the template has placeholders.
                dsFields.ForEach(x =>
                {
                    var dm = dmfields.Where(y => y.idfield.EqualsIgnoreCase(x));
                    if (dm.IsNotNullAndAny())
                    {
                        resultDic.Add(dm.First(), null);
                        if (dicParas.ContainsKey(x)) resultDic[dm.First()] = dicParas[x];
                    }
                });
            }
            return resultDic;
        }
    }
}
