using System.Collections.Generic;

namespace PELBETOR.Entity.Common
{
    /// <summary>
    /// Cách in: chọn máy in, in trực tiếp, in trực tiếp với tên máy in, xem trước khi in.
    /// </summary>
    public enum v_PrintMethod
    {
        Chonmayin,
        Tructiep,
        TructiepBangtenmayin,
        Xemtruockhiin
    }

    /// <summary>
    /// Một lựa chọn in: số bản, có in hay không, tên máy in và cách in.
    /// </summary>
    public class OptionPrintV2
    {
        public int copies { get; set; } = 1;
        public bool isPrint { get; set; } = true;
        public string printername { get; set; } = "";
        public v_PrintMethod vPrintMethod { get; set; } = v_PrintMethod.Xemtruockhiin;
    }

    /// <summary>
    /// Cấu hình in của một trang in: tối đa ba lựa chọn in (JSON trong trangin.jsonoption).
    /// </summary>
    public class DsOptionPrintV2
    {
        public OptionPrintV2 Trangin_1 { get; set; }
        public OptionPrintV2 Trangin_2 { get; set; }
        public OptionPrintV2 Trangin_3 { get; set; }
    }

    /// <summary>
    /// Một dòng chọn (mã số, diễn giải) cho danh sách chọn.
    /// </summary>
    public class ESelectItem
    {
        public string maso { get; set; }
        public string diengiai { get; set; }
    }

    /// <summary>
    /// Loại khám chữa bệnh. The report SQL writes NGOAI_TRU, NOI_TRU and BA_NGOAI_TRU; the same
    /// meaning has the same value under every name.
    /// </summary>
    public enum Loai_KCB
    {
        enNgoaiTru = 0,
        enNoiTru = 1,
        enBANgoaiTru = 2,
        NgoaiTru = enNgoaiTru,
        NGOAI_TRU = enNgoaiTru,
        NOI_TRU = enNoiTru,
        BA_NGOAI_TRU = enBANgoaiTru
    }

    public static class ClsConstant
    {
        /// <summary>
        /// Đoạn đệm khi tách lý do thu theo dấu "+"; it matches none of the searched words.
        /// </summary>
        public const string othoth = "othoth";
    }
}
