/*
 * Static checks and a rate lookup for inspection rules, each computed only from its arguments.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    public static class RuleEGiamDinh
    {
        /// <summary>
        /// True only when TYLE_TT is not 100 and MA_NHOM exactly equals 13, 15, 8 or 18. For
        /// example, (80, "13") gives true and (100, "13") gives false.
        /// </summary>
        public static bool IsPhuLuc01_4210_6266BYT_BHYT(decimal TYLE_TT, string MA_NHOM)
        {
            if (TYLE_TT != 100 && (MA_NHOM == "13" || MA_NHOM == "15" || MA_NHOM == "8" || MA_NHOM == "18"))
                return true;
            return false;
        }
        public static bool IsTraiTuyen_By_ThongTuyen_Tuyen3(string tuyenbv, string NGAY_VAO, string ma_lydo_vvien) => tuyenbv == ("3") && ma_lydo_vvien == "3" && NGAY_VAO.toDecimalForce0() > 202101010001;
        /// <summary>
        /// A listed area code is checked first and gives 100. Otherwise level 3 gives 60, level 4
        /// gives 40, and anything else gives 100.
        /// </summary>
        public static decimal GetTRAITRUYEN(string ma_khu_vuc, string tuyenbv)
        {
            decimal TYLETT = 100;
            if (ma_khu_vuc.IsNotEmpty() && "|K1|K2|K3|".forceContains(ma_khu_vuc))
                TYLETT = 100;
            else if (tuyenbv.forceEqual("3"))
                TYLETT = 60;
            else if (tuyenbv.forceEqual("4"))
                TYLETT = 40;
            return TYLETT;
        }
    }
}
