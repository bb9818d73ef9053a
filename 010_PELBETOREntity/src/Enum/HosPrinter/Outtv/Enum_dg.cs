namespace PELBETOR.Entity.Enum.HosPrinter.Outtv
{
    /// <summary>
    /// Maps each v_Trangthai value to its two-character database code and back.
    /// </summary>
    public static class Enum_dg
    {
        /// <summary>
        /// Chuyển từ <b>v_Trangthai</b> sang dữ liệu lưu trữ trên database
        /// </summary>
        /// <param name="vTrangthai">
        /// <b>v_Trangthai</b>
        /// </param>
        /// <returns></returns>
        public static string v_Trangthai_ToDbData(v_Trangthai vTrangthai)
        {
            // Codes go up in steps of ten ("00", "10", "20", "30") in process order. KXD and any
            // value outside the enum both store as an empty string.
            switch (vTrangthai)
            {
                case v_Trangthai.BAT_DAU:
                    return "00";
                case v_Trangthai.SOAN_THUOC:
                    return "10";
                case v_Trangthai.PHAT_THUOC:
                    return "20";
                case v_Trangthai.KET_THUC:
                    return "30";
                case v_Trangthai.KXD:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Chuyển từ dữ liệu lưu trữ trên database sang <b>v_Trangthai</b>
        /// </summary>
        /// <param name="value">
        /// Dữ liệu lưu trữ trên database
        /// </param>
        /// <returns>
        /// Giá trị <b>v_Trangthai</b>
        /// </returns>
        public static v_Trangthai v_Trangthai_DbDataDecode(string value)
        {
            // Any code that is not one of the four known codes decodes to KXD, including null and
            // empty. So KXD round-trips to "" and back to KXD, and an unknown stored code can
            // never be told apart from KXD.
            switch (value)
            {
                case "00":
                    return v_Trangthai.BAT_DAU;
                case "10":
                    return v_Trangthai.SOAN_THUOC;
                case "20":
                    return v_Trangthai.PHAT_THUOC;
                case "30":
                    return v_Trangthai.KET_THUC;
                case "":
                    return v_Trangthai.KXD;
                default:
                    return v_Trangthai.KXD;
            }
        }
    }
}
