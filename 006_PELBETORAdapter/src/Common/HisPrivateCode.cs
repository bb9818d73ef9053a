using System;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using DevExpress.XtraReports.UI;
using PELBETOR.Entity.HosFees.Hddt;
using v = PELBETOR.Entity.Common.PrivateCodeKind;

namespace PELBETOR.Adapter.Common
{
    public static class HisPrivateCode
    {

        #region v_UseHddtBy

        /// <summary>
        /// CHECK DANH SÁCH DE SỬ DỤNG TÍNH NĂNG THEO MÃ TỈNH CHẶN
        /// </summary>
        public static v_UseHddtBy GetHddtUseBy()
        {
            // An explicit hospital list always wins over the system option, and blocked codes are
            // checked first so they cannot be re-enabled by the option.
            try
            {
                var mabenhvien = CommonHis.Mabvbh;
                if (("|92015|92120|87003|84006|83600|84133|87164|82242|").forceContains(mabenhvien)) return v_UseHddtBy.NotUsedHddt; //TẮT HDDT
                if (("|92127|").forceContains(mabenhvien)) return v_UseHddtBy.UseGroupHddt; //BẮT ĐẦU HDDT
                if (("|92118|92003|").forceContains(mabenhvien)) return v_UseHddtBy.UseHddt;
                return HisObj.OptionFees.V_UseHddtBy; //HIS KEY OPTION
            }
            catch
            {
                // Falls back to a blocked state, so MabvIsCanUseHddt reports false when the lookup
                // throws.
                return v_UseHddtBy.PmYeuCau_52; //TẮT HDDT
            }
        }

        /// <summary>
        /// TRUE: CẤU HÌNH MÃ TỈNH CHO ĐƯỢC DÙNG HDDT
        /// </summary>
        public static Boolean MabvIsCanUseHddt
        {
            get
            {
                // PmYeuCau_52 and PmChoPhep_51 both mean invoices are off; every other value
                // allows them.
                var useHddtby = GetHddtUseBy();
                if (useHddtby == v_UseHddtBy.PmYeuCau_52) return false; //CẤU HÌNH CHẶN TÍNH NĂNG
                if (useHddtby == v_UseHddtBy.PmChoPhep_51) return false; //CẤU HÌNH CHẶN TÍNH NĂNG
                return true;
            }
        }


        /// <summary>
        /// TRUE: CẤU HÌNH MÃ TỈNH CHO ĐƯỢC DÙNG HDDT
        /// </summary>
        public static Boolean CheckMabvIsCanUseHddt()
        {
            // Same rule as MabvIsCanUseHddt; the two must be kept in step.
            var useHddtby = GetHddtUseBy();
            if (useHddtby == v_UseHddtBy.PmYeuCau_52) return false; //CẤU HÌNH CHẶN TÍNH NĂNG
            if (useHddtby == v_UseHddtBy.PmChoPhep_51) return false; //CẤU HÌNH CHẶN TÍNH NĂNG
            return true;
        }



        #endregion

        /// <summary>
        /// HIS SUA BIEU MAU PHIEU CHI THUOC
        /// </summary>
        public static Boolean MabvIsUsedPhieuChidinhClsOnFees
        {
            get
            {
                if (("|92127|").forceContains(HisSystemObj.mabvbh)) return true;
                return false;
            }
        }

        /// <summary>
        /// HIS SUA BIEU MAU HOAN UNG CHENH LECH NHU PHIEU CHI
        /// </summary>
        public static Boolean MabvIsUsedThatThuChenhLechOnFees
        {
            get
            {
                // Requires both this hospital code and the system setting thatthuchenhlech equal
                // to "2".
                if ("77114".forceContains(HisSystemObj.mabvbh) && HisSystemObj.FindGiaTriSYS("thatthuchenhlech").toVString().forceEqual("2")) return true;
                return false;
            }
        }

        /// <summary>
        /// HIS SUA BIEU MAU IN THEO MA BH
        /// </summary>
        public static Boolean MabvIsUsedLorrinor
        {
            get
            {
                // This list has no leading or trailing "|", so a code is matched as a plain
                // substring rather than as a delimited entry.
                return "92010|92006|92005|92004|92007|92003|01036|01048|01037".forceContains(HisSystemObj.mabvbh);
            }
        }



        /// <summary>
        /// HIS SUA BIEU MAU IN THEO MA BH
        /// </summary>
        public static Boolean MabvIsPhieuThu_ThuPhi_Giong_BHYT
        {
            get
            {
                // The hospital code must match and the print option must be exactly "1".
                return HisSystemObj.mabvbh.forceEqual("96148") && coderun.getCode(coderun.v_coderun.option_print_phieuthu_quatavo_mauthuphi_giongmaubh_fees).forceEqual("1");
            }
        }

        /// <summary>
        /// MÁ BV NÀY CÓ SỬ DỤNG MÁY IN ĐỂ TỰ ĐỘNG IN
        /// </summary>
        public static Boolean MabvUsePrinterCreateThuchi
        {
            get
            {
                // The entry "92000-001" carries a suffix, so it only matches a hospital code with
                // that exact form.
                return "|79029|87014|89015|51214|92003|92085|92016|92006|79035|87190|92000-001|93102|".forceContains(HisSystemObj.mabvbh);
            }
        }

        public static Boolean MabvIsUseChinhhosoNgoaitru
        {
            get
            {
                return "|74206|".forceContains(HisSystemObj.mabvbh);
            }
        }

        public static Boolean MabvIsUseShowTVOnPrinter
        {
            get
            {
                return "|79029|87044|79035|92007|84006|60152|".forceContains(HisSystemObj.mabvbh);
            }
        }

        /// <summary>
        /// Any failure, including a missing or unparsable token, counts as the feature being off
        /// rather than raising an error.
        /// </summary>
        public static Boolean IsUseFeatureByToken(coderun.v_coderun vcoderun)
        {
            try
            {
                var token = coderun.getCode(vcoderun).ToJsonNewtonDeSerialize<ExpiresToken>();
                if (token.IsNotNull()) return token.IsExpires(CommonHis.Mabvbh, CommonHis.DateSYS).IsFasle();
                return false;
            }
            catch { return false; }
        }


        private static bool? fMabvIsUseQRCode;
        /// <summary>
        /// Computed once and then cached for the process lifetime, so changing the hospital code or
        /// the licence later has no effect until restart.
        /// </summary>
        public static Boolean MabvIsUseQRCode
        {
            get
            {
                if (fMabvIsUseQRCode.IsNull())
                {
                    fMabvIsUseQRCode = "|92118|92001|79029|51214|70071|95006|84133|51014|92004|79035|92013|92086|92014|60152|".forceContains(HisSystemObj.mabvbh);
                    // Hospitals missing from the list can still enable QR through a dated licence
                    // stored under the PmHddt_48 kind.
                    if (!fMabvIsUseQRCode.toBool()) // PMMC-4881: kiếm sát mã tỉnh. Nếu mã bv sau các mã tỉnh không sử dụng thì kiểm tra get private code.
                    {
                        fMabvIsUseQRCode = MabvIsUsePrivateCodeBy(PELBETOR.Entity.Common.PrivateCodeKind.PmHddt_48);
                    }
                }

                return fMabvIsUseQRCode.toBool();
            }
        }

        private static bool? fMabvIsUsePOS;
        /// <summary>
        /// Cached on first read in the same way as MabvIsUseQRCode.
        /// </summary>
        public static Boolean MabvIsUsePOS
        {
            get
            {
                if (fMabvIsUsePOS.IsNull())
                {
                    fMabvIsUsePOS = "|92086|".forceContains(HisSystemObj.mabvbh);
                }
                return fMabvIsUsePOS.toBool();
            }
        }

        /// <summary>
        /// MÁ BV NÀY CÓ SỬ DỤNG CẤP SỐ THỨ TỰ
        /// </summary>
        public static Boolean MabvIsUseOrdinal
        {
            get
            {
                // Missing its closing "|", so 92006 matches only as the last entry.
                return "|60152|92006".forceContains(HisSystemObj.mabvbh);
            }
        }

        /// <summary>
        /// MÁ BV NÀY CÓ SỬ DỤNG ĐỒNG BỘ AMIS/ MISA/ BKAV....
        /// </summary>
        public static Boolean MabvIsSyncMisaAmis
        {
            get
            {
                return "|77156|".forceContains(HisSystemObj.mabvbh);
            }
        }

        /// <summary>
        /// MÁ BV NÀY CÓ SỬ DỤNG ĐỒNG BỘ THU NGÂN THANH TOÁN
        /// </summary>
        public static Boolean MabvIsKhoTienIch
        {
            get
            {
                return "|92118|".forceContains(HisSystemObj.mabvbh);
            }
        }

        public static Boolean MabvIsEMRDHS
        {
            get
            {
                return "|92006|".forceContains(HisSystemObj.mabvbh);
            }
        }




        /// <summary>
        /// Returns true only while the licence date decrypted from the settings entry for this kind
        /// is on or after today's system date. Both sides are compared as yyyyMMdd numbers, e.g.
        /// 20251231 &gt;= 20250115 passes. A missing entry or a failed decryption gives false,
        /// while any other exception is rethrown to the caller.
        /// </summary>
        public static Boolean MabvIsUsePrivateCodeBy(PrivateCodeKind privateCodeKind)
        {
            try
            {
                var coderun_MabvIsUsePrivateCodeBy = coderun.getCode(coderun.v_coderun.MabvIsUsePrivateCodeBy);
                var va___ais_____MABVBH = coderun_MabvIsUsePrivateCodeBy.JSON_GetStringValueOrEmpty(privateCodeKind.toVString());
                if (va___ais_____MABVBH.IsEmpty()) return false;
                var jp = va___ais_____MABVBH.OpenSSLDecryptForceEmpty();
                if (jp.IsEmpty()) return false;
                var DATESYS = ClsPostgres.CmdPgSQL.DATESYS.toStringChuan("yyyyMMdd");
                // Strips separators so a value such as "2025-12-31" becomes 20251231 before it is
                // compared with the date.
                var PELBETOR_VERSION_CODE_CHUAN = jp.RemoveSpecialCharacters().toDecimalForce0();
                return PELBETOR_VERSION_CODE_CHUAN >= DATESYS.toDecimalForce0();
            }
            catch (Exception ex) { throw ex; }
        }



    }
}
