namespace PELBETOR.Entity.Smscenter
{
    public enum KindSend
    {
        Immediate,
        Timer
    }
    public enum KindApi
    {
        Viettel,
        Vnpt,
        /// <summary>
        /// VNPT aliases Vnpt (1), so parsing either name gives the same value.
        /// </summary>
        VNPT = Vnpt,
    }
    public enum KindHisSms
    {
        Khambenh_Taikham,
        KSK_Taikham,
        Thongbao_KetquaXetnghiem,
        Thongbao_KetquaCDHA,
        KXD
    }
    public enum ResultSend
    {
        Success,
        Unsend,
        SendError,
        /// <summary>
        /// Sending = 3 follows SendError = 2. Fail shares 2, so a failed send and a send error
        /// cannot be told apart.
        /// </summary>
        Sending = 3,
        Fail = SendError,
    }
    public enum KindText
    {
        Originally,
        ToUpper,
        ToLower,
        ToUpperFirstChar,
        ToUpperWord
    }
    /// <summary>
    /// Loại trường dữ liệu.
    /// </summary>
    public enum KindFieldType
    {
        /// <summary>
        /// Trường dữ liệu văn bản hay số.
        /// </summary>
        Text,
        /// <summary>
        /// Trường dữ liệu ngày tháng.
        /// </summary>
        Date,
        /// <summary>
        /// Trường dữ liệu có giá trị mặc định.
        /// </summary>
        TextSelectValue
    }
}
