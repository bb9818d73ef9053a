/*
 * Models a service order row for a customer and a print-ready view of it. psdichvu holds codes,
 * the result and the dates. CreateDmcls and CreatePrinter copy it by a JSON round trip into a
 * dmcls or a psdichvu_printer. psdichvu_printer adds read-only properties that turn codes into
 * descriptions, staff names and signature images through DentalCatalog, caching each answer in a
 * private field. It also formats dates and the result as Vietnamese text for printing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Mitevik.Dental.Class
{
    /// <summary>
    /// GroupName on each Display attribute records the field's SQL type, such as varchar(20) or
    /// numeric(5,2).
    /// </summary>
    [Category("phatsinh")]
    public class psdichvu
    {
        /// <summary>
        /// makh
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã KH", Description = "Mã khách hàng", GroupName = "varchar(20)"), StringLength(20)]
        public string makh { get; set; }

        /// <summary>
        /// ngaydk
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày ĐK", Description = "Ngày đăng ký", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        public DateTime? ngaydk { get; set; }

        /// <summary>
        /// macls
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng", GroupName = "varchar(20)"), StringLength(20)]
        public string macls { get; set; }


        /// <summary>
        /// dongia
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Đơn giá", Description = "Đơn giá", GroupName = "numeric(20,0)")]
        public decimal dongia { get; set; }

        /// <summary>
        /// noiguimau
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Nơi gửi mẫu", Description = "Nơi gửi mẫu", GroupName = "varchar(20)"), StringLength(20)]
        public string noiguimau { get; set; } = "";

        /// <summary>
        /// loaimau
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loại mẫu", Description = "Loại mẫu", GroupName = "varchar(20)"), StringLength(20)]
        public string loaimau { get; set; } = "";

        /// <summary>
        /// chandoan
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chẩn đoán", Description = "Chẩn đoán", GroupName = "varchar(20)"), StringLength(20)]
        public string chandoan { get; set; } = "";

        /// <summary>
        /// vitrilaymau
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Vị trí lấy mẫu", Description = "Vị trí lấy mẫu", GroupName = "varchar(20)"), StringLength(20)]
        public string vitrilaymau { get; set; } = "";

        /// <summary>
        /// mabacsi
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã bác sĩ", Description = "Mã bác sĩ", GroupName = "varchar(20)"), StringLength(20)]
        public string mabacsi { get; set; } = "";

        /// <summary>
        /// mathuchien
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Người thực hiện", Description = "Người thực hiện", GroupName = "varchar(20)"), StringLength(20)]
        public string mathuchien { get; set; } = "";

        /// <summary>
        /// makiemtra
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Người kiểm tra", Description = "Người kiểm tra", GroupName = "varchar(20)"), StringLength(20)]
        public string makiemtra { get; set; } = "";

        /// <summary>
        /// ketqua
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Kết quả", Description = "Kết quả", GroupName = "varchar(200)"), StringLength(200)]
        public string ketqua { get; set; }

        /// <summary>
        /// ketqua_chiso
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chỉ số kết quả", Description = "Chỉ số kết quả", GroupName = "numeric(5,2)")]
        public decimal? ketqua_chiso { get; set; }

        /// <summary>
        /// trangthai
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Trạng thái khóa", Description = "Trạng thái khóa", GroupName = "numeric(1,0)")]
        public decimal? trangthai { get; set; }

        /// <summary>
        /// Copies the same-named properties (macls, dongia, ketqua, ketqua_chiso, ngaydk and oid)
        /// into a new dmcls, so loai, maudon and maugop keep their defaults. tencls is then looked
        /// up by macls, because psdichvu carries no name.
        /// </summary>
        public dmcls CreateDmcls()
        {
            var dmcls = this.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<dmcls>();
            dmcls.tencls = DentalCatalog.GetTencls(dmcls.macls);
            return dmcls;

        }
        /// <summary>
        /// oid survives CreateDmcls unchanged, while dmcls.CreatePsdichvu sets it back to 0.
        /// </summary>
        public long oid { get; set; }

        /// <summary>
        /// ngaylaymau
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày lấy mẫu", Description = "Ngày lấy mẫu", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        public DateTime? ngaylaymau { get; set; }

        /// <summary>
        /// ngaynhanmau
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày nhận mẫu", Description = "Ngày nhận mẫu", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        public DateTime? ngaynhanmau { get; set; }

        /// <summary>
        /// ngayketqua
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày kết quả", Description = "Ngày kết quả", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        public DateTime? ngayketqua { get; set; }

        /// <summary>
        /// The copy goes into the subclass, so every stored field is kept and the computed getters
        /// become available. No catalogue lookup runs here; each lookup happens on the first read
        /// of its property.
        /// </summary>
        public psdichvu_printer CreatePrinter()
        {
            var printer = this.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<psdichvu_printer>();
            return printer;
        }
    }

    /// <summary>
    /// Adds only read-only computed properties, backed by private cache fields.
    /// </summary>
    public class psdichvu_printer : psdichvu
    {
        public psdichvu_printer()
        {

        }

        #region++++dg - denghia fields+++++
        /// <summary>
        /// Every *_dg property follows this cache rule: look up once when the code is non-empty and
        /// the cache is still "", then reuse the answer. A lookup that returns "" is repeated on
        /// every read. Changing the code after a successful lookup leaves the old description in
        /// place.
        /// </summary>
        private string fnoiguimau_dg = "";
        /// <summary>
        /// noiguimau - denghia
        /// </summary>
        public string noiguimau_dg
        {
            get
            {
                // The code is tested first, so a row without a code never calls DentalCatalog.
                if (noiguimau.IsNotEmpty() && fnoiguimau_dg.IsEmpty())
                {
                    fnoiguimau_dg = DentalCatalog.GetdiengiaiDmnoiguimau(noiguimau);
                }
                return fnoiguimau_dg;
            }
        }

        private string floaimau_dg = "";
        /// <summary>
        /// loaimau - denghia
        /// </summary>
        public string loaimau_dg
        {
            get
            {
                if (loaimau.IsNotEmpty() && floaimau_dg.IsEmpty())
                {
                    floaimau_dg = DentalCatalog.GetdiengiaiDmloaimau(loaimau);
                }
                return floaimau_dg;
            }
        }

        private string fchandoan_dg = "";
        /// <summary>
        /// chandoan - denghia
        /// </summary>
        public string chandoan_dg
        {
            get
            {
                if (chandoan.IsNotEmpty() && fchandoan_dg.IsEmpty())
                {
                    fchandoan_dg = DentalCatalog.GetdiengiaiDmchandoan(chandoan);
                }
                return fchandoan_dg;
            }
        }

        private string fvitrilaymau_dg = "";
        /// <summary>
        /// vitrilaymau - denghia
        /// </summary>
        public string vitrilaymau_dg
        {
            get
            {
                if (vitrilaymau.IsNotEmpty() && fvitrilaymau_dg.IsEmpty())
                {
                    fvitrilaymau_dg = DentalCatalog.GetdiengiaiDmvitrilaymau(vitrilaymau);
                }
                return fvitrilaymau_dg;
            }
        }

        private string fmabacsi_dg = "";
        /// <summary>
        /// mabacsi - denghia
        /// </summary>
        public string mabacsi_dg
        {
            get
            {
                // mabacsi, mathuchien and makiemtra are all resolved through GetHotenbacsi, so all
                // three hold codes from the same staff list.
                if (mabacsi.IsNotEmpty() && fmabacsi_dg.IsEmpty())
                {
                    fmabacsi_dg = DentalCatalog.GetHotenbacsi(mabacsi);
                }
                return fmabacsi_dg;
            }
        }


        /// <summary>
        /// Declared only on the subclass, so CreatePrinter's JSON copy never fills it. It is always
        /// derived from macls on first read.
        /// </summary>
        private string ftencls = "";
        /// <summary>
        /// macls=tencls
        /// </summary>
        public string tencls
        {
            get
            {
                if (macls.IsNotEmpty() && ftencls.IsEmpty())
                {
                    ftencls = DentalCatalog.GetTencls(macls);
                }
                return ftencls;
            }
        }

        private string fmathuchien_dg = "";
        /// <summary>
        /// mathuchien - denghia
        /// </summary>
        public string mathuchien_dg
        {
            get
            {
                if (mathuchien.IsNotEmpty() && fmathuchien_dg.IsEmpty())
                {
                    fmathuchien_dg = DentalCatalog.GetHotenbacsi(mathuchien);
                }
                return fmathuchien_dg;
            }
        }

        /// <summary>
        /// The signature caches test for null, not for empty. A null answer from GetChukybacsi is
        /// fetched again on each read, while an empty array is kept.
        /// </summary>
        private byte[] fmathuchien_chuky;

        public byte[] mathuchien_chuky
        {
            get
            {
                if (mathuchien.IsNotEmpty() && fmathuchien_chuky.IsNull())
                {
                    fmathuchien_chuky = DentalCatalog.GetChukybacsi(mathuchien);
                }
                return fmathuchien_chuky;
            }
        }

        private string fmakiemtra_dg = "";
        /// <summary>
        /// makiemtra - denghia
        /// </summary>
        public string makiemtra_dg
        {
            get
            {
                if (makiemtra.IsNotEmpty() && fmakiemtra_dg.IsEmpty())
                {
                    fmakiemtra_dg = DentalCatalog.GetHotenbacsi(makiemtra);
                }
                return fmakiemtra_dg;
            }
        }

        private byte[] fmakiemtra_chuky;

        public byte[] makiemtra_chuky
        {
            get
            {
                // Same rule as mathuchien_chuky, keyed by makiemtra.
                if (makiemtra.IsNotEmpty() && fmakiemtra_chuky.IsNull())
                {
                    fmakiemtra_chuky = DentalCatalog.GetChukybacsi(makiemtra);
                }
                return fmakiemtra_chuky;
            }
        }

        #endregion

        /// <summary>
        /// ngaydk_ddmmyy (phuc vụ cho nhu cầu dịch vụ - ngaydangky_ddmmyy cho nhu cầu in tem)
        /// </summary>
        public string ngaydk_ngaythangnam
        {
            get
            {
                // Builds "Ngày dd tháng MM năm yyyy" from three separate toStringChuan calls on
                // ngaydk.
                return "Ngày " + ngaydk.toStringChuan("dd") + " tháng " + ngaydk.toStringChuan("MM") + " năm " + ngaydk.toStringChuan("yyyy");
            }
        }

        /// <summary>
        /// ngaydk
        /// </summary>
        public string ngaydk_VNFormat
        {
            // Uses toStringChuan without a format argument; a null result becomes "".
            get { return ngaydk.toStringChuan() ?? ""; }
        }

        /// <summary>
        /// hộc cấu trúc
        /// </summary>
        public string ketluan
        {
            get
            {
                // Only the exact string "Dương tính" counts as positive; null, other casing or any
                // other value prints as negative. With ketqua_chiso 25.5 the text is "DƯƠNG TÍNH
                // (CT:25.5)", and with ketqua_chiso null it is "DƯƠNG TÍNH (CT:)". The number uses
                // the current culture's decimal separator.
                if (ketqua == "Dương tính")
                {
                    return $"DƯƠNG TÍNH (CT:{ketqua_chiso})";
                }
                else
                {
                    return "ÂM TÍNH";
                }
            }
        }

        /// <summary>
        /// ngayketqua (giờ phuts trên một ngày)
        /// </summary>
        public string ngaykq_giophutngay
        {
            get
            {
                // Produces "HHhmm ngày dd tháng MM năm yyyy" from ngayketqua, with each part
                // formatted by its own call.
                return ngayketqua.toStringChuan("HH") + "h" + ngayketqua.toStringChuan("mm") + " ngày " + ngayketqua.toStringChuan("dd") + " tháng " + ngayketqua.toStringChuan("MM") + " năm " + ngayketqua.toStringChuan("yyyy");
            }
        }

        /// <summary>
        /// ketqua UPPER
        /// </summary>
        public string ketqua_upper
        {
            get
            {
                // A null ketqua gives "". ToUpper follows the current culture.
                return (ketqua ?? "").ToUpper();
            }
        }

        public string ketqua_kemchiso
        {
            get
            {
                // Same positive test and CT formatting as ketluan, in sentence case instead of
                // capitals.
                if (ketqua == "Dương tính")
                {
                    return $"Dương tính (CT:{ketqua_chiso})";
                }
                return "Âm tính";
            }
        }
    }
}
