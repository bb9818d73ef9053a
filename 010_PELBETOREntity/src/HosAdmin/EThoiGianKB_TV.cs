/*
 * Holds display settings and text, with defaults from property initializers: a title with a logo
 * flag, two minute values, pairs of value and label strings, a tick value and four paddings. It
 * has no logic; whoever binds it reads and writes the properties.
 */
namespace PELBETOR.Entity.HosAdmin
{
    public class EThoiGianKB_TV
    {
        public string Textform { set; get; } = "BẢNG ĐO LƯỜNG THỜI GIAN (phút)";
        public bool LogoTextFormVisible { set; get; } = true;
        /// <summary>
        /// Defaults 3 and 2; nothing in the class checks the range of either.
        /// </summary>
        public decimal MinuteRefeshData { set; get; } = 3m;
        public decimal MinuteMaximunScreen { set; get; } = 2m;

        /// <summary>
        /// Each value property starts as one space, not an empty string, and pairs with the _text
        /// property of the same stem that holds its label, e.g. Soluotkham with Soluotkham_text.
        /// </summary>
        public string Tenphongkham { set; get; } = " ";
        public string Soluotkham { set; get; } = " ";
        public string Soluotkham_text { set; get; } = "Số lượt phòng khám :";
        public string Thoigianchokham { set; get; } = " ";
        public string Thoigianchokham_text { set; get; } = "Thời gian chờ khám :";
        public string Thoigiankham { set; get; } = " ";
        public string Thoigiankham_text { set; get; } = "Thời gian khám :";
        public string Thoigianxetnghiem { set; get; } = " ";
        public string Thoigianxetnghiem_text { set; get; } = "Thời gian Xét nghiệm :";
        public string Thoigiancdha { set; get; } = " ";
        public string Thoigiancdha_text { set; get; } = "Thời gian Chuẩn đoán hình ảnh :";
        public string Thoigiantdcn { set; get; } = " ";
        public string Thoigiantdcn_text { set; get; } = "Thời gian thăm dò chức năng :";
        public string Thoigianinthuoc { set; get; } = " ";
        public string Thoigianinthuoc_text { set; get; } = "Thời gian in chi phí :";
        public string Thoigianphatthuoc { set; get; } = " ";
        public string Thoigianphatthuoc_text { set; get; } = "Thời gian phát thuốc :";
        public string Thoigianketthuc { set; get; } = " ";
        public string Thoigianketthuc_text { set; get; } = "Thời gian kết thúc :";


        /// <summary>
        /// Backing field for MinuteTick, starting at 0; the property reads and writes it with no
        /// check, just as an auto-property would.
        /// </summary>
        private decimal __MinuteTick = default(decimal);
        public decimal MinuteTick
        {
            get
            {
                return __MinuteTick;
            }
            set
            {
                __MinuteTick = value;
            }
        }

        //padding
        public decimal PaddingTop { get; set; } = 7;
        /// <summary>
        /// Like PaddingTop, each side defaults to 7 and takes any decimal without a check.
        /// </summary>
        public decimal PaddingLeft { get; set; } = 7;
        public decimal PaddingRight { get; set; } = 7;
        public decimal PaddingBottom { get; set; } = 7;

    }

}
