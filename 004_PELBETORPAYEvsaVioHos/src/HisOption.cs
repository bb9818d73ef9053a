/*
 * Holds settings for reconciliation file transfer, per-function user permissions and receipt
 * printing, and decides from them whether an account may use a function and whether a payment
 * receipt is printed. OptionHisRole.IsCanUseByTaikhoan checks the pipe-separated user lists
 * through IsInUserList. OptionHis.CheckPrintThanhToanByOption compares the caller's machine or
 * executable name with the configured print filters.
 */
using System;
using System.Linq;
using PELBETOR.Common.Gas;

namespace PELBETOR.PAY.EvsaVio.Hos
{
    public class OptionDoiSoat
    {
        public string NameFileSuffix { get; set; } = "_TRANS_BV_EXAMPLE.txt";
        public string FtpPathDir { get; set; } = "";
        public string FtpUsername { get; set; } = "";
        public string FtpPassword { get; set; } = "";
    }
    public class OptionHisRole
    {
        public enum v_Chucnang
        {
            NapTien,
            Thanhtoan,
            Unknow,
            Doisoat,
        }
        public bool IsUse { get; set; } = false;
        public string UserNapTiens { get; set; } = "";
        public string UserThanhToans { get; set; } = "";
        public string UserDoisoats { get; set; } = "";
        public OptionHisRole()
        {
            this.IsUse = false;
        }

        /// <summary>
        /// User lists are "|"-separated and matched by whole account name; e.g.
        /// "nv01|nv02|" admits "nv02" but not "nv0".
        /// </summary>
        public bool IsCanUseByTaikhoan(string taikhoanlv,v_Chucnang v_Chucnang)
        {

            // Reconciliation is checked before IsUse, so it always requires the account to appear
            // in UserDoisoats, even when role checks are turned off.
            if (v_Chucnang == v_Chucnang.Doisoat) return IsInUserList(UserDoisoats, taikhoanlv);
            // With role checks off, every function other than Doisoat is open to any account.
            if (!this.IsUse) return true;

            if (v_Chucnang == v_Chucnang.NapTien) return IsInUserList(UserNapTiens, taikhoanlv);
            if (v_Chucnang == v_Chucnang.Thanhtoan) return IsInUserList(UserThanhToans, taikhoanlv);
            // Unknow, and any value not handled above, is allowed.
            return true;
        }

        private static bool IsInUserList(string list, string taikhoanlv)
        {
            // A null or empty account is always refused, so the empty entry left by a trailing "|"
            // can never match. A null list is treated as empty.
            return !string.IsNullOrEmpty(taikhoanlv) && (list ?? "").Split('|').Contains(taikhoanlv);
        }

    }
    public class OptionHis
    {
       
        public bool IsRequireNumberphone { get; set; } = true;
        public bool IsRequireIdentifycardno { get; set; } = true;
        public bool IsSendYToADDITION1WhenMapthe { get; set; } = false;
        public bool IsPrintNapTien { get; set; } = false;
        public bool IsPrintThanhToan { get; set; } = false;
        public string PrintThanhToanByTenmayWindow { get; set; } = "";
        public string PrintThanhToanByFileExe { get; set; } = "";
        public OptionHis()
        {
            this.IsRequireNumberphone = true;
            this.IsRequireIdentifycardno = true;
            this.IsSendYToADDITION1WhenMapthe = false;
            this.IsPrintThanhToan = false;
            this.IsPrintNapTien = false;
            this.PrintThanhToanByTenmayWindow = "";
            this.PrintThanhToanByFileExe = "";
        }

        
        
        public bool CheckPrintThanhToanByOption(string tenmayWindow = "" ,string nameFileExe = "" )
        {
            // With printing on and both filters empty, every caller prints. Otherwise it prints
            // when CommonMethod.ContainsIgnoreCase reports that a non-empty filter contains the
            // given exe or machine name. With printing off the result is always false.
            if (this.IsPrintThanhToan)
            {
                if ((PrintThanhToanByFileExe ?? "") == "" && (PrintThanhToanByTenmayWindow ?? "") == "") return true;
                if ((PrintThanhToanByFileExe ?? "") != "" && CommonMethod.ContainsIgnoreCase(PrintThanhToanByFileExe, nameFileExe ?? "")) return true;
                if ((PrintThanhToanByTenmayWindow ?? "") != "" && CommonMethod.ContainsIgnoreCase(PrintThanhToanByTenmayWindow, tenmayWindow ?? "")) return true;
            }
            return false;
        }
    }

}
