/*
 * Declares the enums whose member names the Saleman entities store as text, and maps each member
 * to a Vietnamese display string. Because the entities persist value.ToString() and parse it back,
 * renaming a member changes the stored text and makes older rows fall back to the default in their
 * getters.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman
{
    //Enum gioi tinh
    public enum v_Gioitinh
    {  
        [PELBETOR.Common.PELBETORAttribute()]
        Nam,
        [PELBETOR.Common.PELBETORAttribute()]
        Nu
    }
    //Enum trạng thái nhan vien
    public enum v_Nhanvien
    {
        [PELBETOR.Common.PELBETORAttribute()]
        Lamviec,
        [PELBETOR.Common.PELBETORAttribute()]
        Nghiviec
    }
    //Enum trạng thái hiệu lực
    public enum v_Hieuluc
    {
        /// <summary>
        /// Sudung is the zero value and the fallback used by every vHieuluc getter in the catalog
        /// classes.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute()]
        Sudung,
        [PELBETOR.Common.PELBETORAttribute()]
        Ngungsudung
    }

    //Enum trạng thái thanh toán
    public enum  v_Thanhtoan
    {
        /// <summary>
        /// Lapmoi is the first member, so it is the zero value of v_Thanhtoan and also the fallback
        /// used by hoadon.thanhtoan.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute()]
        Lapmoi,
        [PELBETOR.Common.PELBETORAttribute()]
        Tamtinh,
        [PELBETOR.Common.PELBETORAttribute()]
        Dathanhtoan
    }

    //Rule
    public static class Rule
    {
        //Return gioi tính string
        public static string v_GioitinhToString(v_Gioitinh vGioitinh)
        {
            // A value outside the named members, such as (v_Gioitinh)5, matches no case and falls
            // through to the empty string.
            switch (vGioitinh)
            {
                case v_Gioitinh.Nam:
                    return "Nam";
                case v_Gioitinh.Nu:
                    return "Nữ";
            }
            return "";
        }

        //Return trạng thái nhân viên
        public static string v_NhanvienToString(v_Nhanvien vNhanvien)
        {
            switch (vNhanvien)
            {
                case v_Nhanvien.Lamviec:
                    return "Đang làm việc";
                case v_Nhanvien.Nghiviec:
                    return "Nghỉ việc";
            }
            return "";
        }

        //Return trạng thái hiệu lực
        public static string v_HieulucToString(v_Hieuluc vHieuluc)
        {
            switch (vHieuluc)
            {
                case v_Hieuluc.Sudung:
                    return "Sử dụng";
                case v_Hieuluc.Ngungsudung:
                    return "Ngưng sử dụng";
            }
            return "";
        }

        //Return trạng thái thanh toán
        public static string v_ThanhtoanToString(v_Thanhtoan vThanhtoan)
        {
            // Uses a default branch instead of a trailing return, giving the same empty-string
            // result for unnamed values.
            switch (vThanhtoan)
            {
                case v_Thanhtoan.Lapmoi:
                    return "Lập mới";
                case v_Thanhtoan.Tamtinh:
                    return "Tạm tính";
                case v_Thanhtoan.Dathanhtoan:
                    return "Đã thanh toán";
                default:
                    return "";
            }
        }



    }
}
