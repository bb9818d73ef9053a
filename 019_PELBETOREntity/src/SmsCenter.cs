/*
 * Maps the SMS enums (API kind, send mode, business message kind, field type, text casing) to
 * fixed Vietnamese display strings, and holds two cached lists built on first read: the default
 * input fields a template can reference, and one dmkindtexts entry per KindText value.
 * dmkindtexts.Description calls KindTextToString, so the label shown for each DsKindTexts entry
 * comes from the same switch. Both lists live in static fields, and after the first build every
 * read returns that same instance.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Smscenter;
using PELBETOR.Entity.Smscenter.RooDb;
using System;
using System.Collections.Generic;

namespace PELBETOR.Entity
{
    /// <summary>
    /// 2024/12/02
    /// Lớp hỗ trợ cho Api tin nhắn
    /// </summary>
    public static class SmsCenter
    {
        #region Conver Enum
        /// <summary>
        /// 2024/12/02
        /// Hàm convert enum về giá trị string
        /// </summary>
        /// <param name="kindApi"></param>
        /// <returns></returns>
        public static string KindApiToString(KindApi kindApi)
        {
            // Each converter returns the empty string for any value without a case, such as an
            // integer cast to KindApi that matches neither member, so an unmapped value looks the
            // same as a blank label.
            switch (kindApi)
            {
                case KindApi.Viettel: return "Viettel";
                case KindApi.Vnpt: return "Vnpt";
            }
            return "";
        }
        /// <summary>
        /// 2024/12/02
        /// Hàm convert enum về giá trị string
        /// </summary>
        /// <param name="kindSend"></param>
        /// <returns></returns>
        public static string KindSendToString(KindSend kindSend)
        {
            // Immediate and Timer get the labels for direct and scheduled sending; any other value
            // falls through to the empty string.
            switch (kindSend)
            {
                case KindSend.Immediate: return "Gửi trực tiếp";
                case KindSend.Timer: return "Gửi định thời gian";
            }
            return "";
        }
        /// <summary>
        /// 2024/12/02
        /// Hàm convert enum về giá trị string
        /// </summary>
        /// <param name="kindHisSms"></param>
        /// <returns></returns>
        public static string KindHisSmsToString(KindHisSms kindHisSms)
        {
            // KXD has its own label for an undetermined kind; it is the value the content and
            // dmtemplates getters fall back to when kindhissmsstr cannot be parsed.
            switch (kindHisSms)
            {
                case KindHisSms.Khambenh_Taikham: return "Tái khám bệnh nhân khám bệnh";
                case KindHisSms.KSK_Taikham: return "Tái khám bệnh nhân Khám sức khỏe";
                case KindHisSms.Thongbao_KetquaXetnghiem: return "Tin nhắn thông báo kết quả xét nghiệm";
                case KindHisSms.Thongbao_KetquaCDHA: return "Tin nhắn thông báo kết quả CĐHA";
                case KindHisSms.KXD: return "Chưa xác định trạng thái";
            }
            return "";
        }
        /// <summary>
        /// 2024/12/02
        /// Hàm convert enum về giá trị string
        /// </summary>
        /// <param name="kindFieldType"></param>
        /// <returns></returns>
        public static string KindFieldTypeToString(KindFieldType kindFieldType)
        {
            // Gives the label for the type set on each dmfields entry, such as the entries in
            // DsDefaultFields.
            switch (kindFieldType)
            {
                case KindFieldType.Date: return "Kiểu ngày";
                case KindFieldType.Text: return "Kiểu chuỗi";
                case KindFieldType.TextSelectValue: return "Kiểu chuỗi chọn giá trị";
            }
            return "";
        }
        /// <summary>
        /// 2024/12/02
        /// Hàm convert enum về giá trị string
        /// </summary>
        /// <param name="kindText"></param>
        /// <returns></returns>
        public static string KindTextToString(KindText kindText)
        {
            // DsKindTexts exposes these labels through dmkindtexts.Description, so changing a
            // string here changes the text listed for that casing option.
            switch (kindText)
            {
                case KindText.Originally: return "Không cấu hình";
                case KindText.ToUpper: return "IN HOA toàn bộ giá trị trong chuỗi";
                case KindText.ToLower: return "KHÔNG IN HOA giá trị nào trong chuỗi";
                case KindText.ToUpperFirstChar: return "IN HOA ký tự đầu tiên trong chuỗi";
                case KindText.ToUpperWord: return "IN HOA ký tự đầu tiên các từ trong chuỗi";
            }
            return "";
        } 
        #endregion

        #region Ds const
        /// <summary>
        /// Backing cache for DsDefaultFields; it stays null until the getter first runs.
        /// </summary>
        private static List<dmfields> dsDefaultFields;
        /// <summary>
        /// 2024/12/04
        /// Gọi hằng số ds trường input mặc định
        /// </summary>
        public static List<dmfields> DsDefaultFields
        {
            get
            {
                // The list is built only while the cache is null, and afterwards the same list is
                // returned, so an item a caller adds or removes is seen by every later caller.
                // Each idfield is a name a template can hold in braces, such as {ngayhentaikham},
                // and is what dmtemplates.GetDicCreateRawContent compares placeholders against
                // when it is given this list.
                if (dsDefaultFields.IsNull()) {
                    dsDefaultFields = new List<dmfields>();
                    dsDefaultFields.Add(new dmfields() { idfield = "hotenbenhnhan", description = "Họ tên bệnh nhân", KindFieldType = KindFieldType.Text, formattype = "", KindText = KindText.Originally });
                    dsDefaultFields.Add(new dmfields() { idfield = "ngaysinhbenhnhan", description = "Ngày sinh bệnh nhân", KindFieldType = KindFieldType.Date, formattype = "dd/MM/yyyy", KindText = KindText.Originally });
                    dsDefaultFields.Add(new dmfields() { idfield = "ngayhentaikham", description = "Ngày hẹn tái khám", KindFieldType = KindFieldType.Date, formattype = "dd/MM/yyyy", KindText = KindText.Originally });
                    dsDefaultFields.Add(new dmfields() { idfield = "noidungtaikham", description = "Nội dung tái khám", KindFieldType = KindFieldType.Text, formattype = "", KindText = KindText.Originally });
                    dsDefaultFields.Add(new dmfields() { idfield = "tengoikskhopdong", description = "Tên gói khám sức khỏe hợp đồng", KindFieldType = KindFieldType.Text, formattype = "", KindText = KindText.Originally });
                    dsDefaultFields.Add(new dmfields() { idfield = "tenphongkham", description = "Tên phòng khám", KindFieldType = KindFieldType.Text, formattype = "", KindText = KindText.Originally });
                    dsDefaultFields.Add(new dmfields() { idfield = "ngaytraketquacls", description = "Ngày trả kết quả cận lâm sàng", KindFieldType = KindFieldType.Date, formattype = "", KindText = KindText.Originally });
                    dsDefaultFields.Add(new dmfields() { idfield = "tenkhoakham", description = "Tên khoa khám hoặc cận lâm sàng", KindFieldType = KindFieldType.Text, formattype = "", KindText = KindText.Originally });
                }
                return dsDefaultFields;
            }
        }

        /// <summary>
        /// Backing cache for DsKindTexts, holding one dmkindtexts for each value returned by
        /// ToListEnum&lt;KindText&gt;.
        /// </summary>
        private static List<dmkindtexts> dsKindTexts;
        /// <summary>
        /// 2024/12/04
        /// Gọi hằng số ds dmkindtexts
        /// </summary>
        public static List<dmkindtexts> DsKindTexts
        {
            get {
                // This is guarded by IsNullOrNotAny rather than the IsNull check used in
                // DsDefaultFields, so an emptied list is also rebuilt.
                if (dsKindTexts.IsNullOrNotAny())
                {
                    dsKindTexts = new List<dmkindtexts>();
                    // Each enum value becomes a dmkindtexts whose Description is looked up through
                    // KindTextToString on every read, not stored.
                    var temp = ClsExtensionMethodsv2.ToListEnum<KindText>(); 
                    temp.ForEachIfNotNull(x => {
                        dsKindTexts.Add(new dmkindtexts(x));
                    });
                }
                return dsKindTexts;
            } 
        }
        #endregion
    }
}
