/*
 * Names of fields available for mapping, with implicit values 0 to 29. The last four members alias
 * earlier ones, so each shares its target's number.
 */
namespace PELBETOR.Entity.HosFees.Hddt.Viettel
{
    public enum v_hisfield
    {
        gioitinhbn,
        tuoibn,
        namsinhbn,
        ngaysinhbn,
        ngaysinhbn_date,
        thuchi_tongtien,
        thuchi_thucthu,
        thuchi_thucthubh,
        thuchi_thucthutp,
        thuchi_thucthu_thuong,
        thuchi_thucthu_dichvu,
        thuchi_thucthu_dongchitra,
        column_in_thuchi,
        doituongbn,
        tendonvidieutribn,
        tenphongdieutribn,
        onform_chiphi_tongchiphi,
        onform_chiphi_bhytthanh,
        onform_chiphi_bhytthanhvc,
        onform_chiphi_bntra,
        onform_chiphi_thuthemdichvu,
        onform_chiphi_nguoibenhtra,
        onform_congno_tongps,
        onform_congno_tongthu,
        onform_congno_tamung,
        onform_congno_thuthem,
        onform_congno_miengiam,
        onform_congno_thatthu,
        onform_congno_hoanung,
        onform_congno_conno,
        /// <summary>
        /// tendoituong equals doituongbn, which is 13. A switch with a case for both names fails to
        /// compile because the case labels duplicate the same constant.
        /// </summary>
        tendoituong = doituongbn,
        tendonvi = tendonvidieutribn,
        tenphong = tenphongdieutribn,
        column_name_in_thuchi = column_in_thuchi,
    }
}
