/*
 * Defines two summary report entities. TongHop is one aggregated row that holds caller-filled
 * counts and amounts for the fee-paying, insurance, child and health-check buckets plus a total,
 * along with the unit and service identity. It also holds a detail list, lstChiTiet, from which
 * each bucket list is filtered by DTBHYT and cached on first read. ChiTiet_BL holds a patient's
 * receipt and billed amounts and exposes their differences. Reading Lech_BNTra can query
 * current.congno and overwrite MienGiam and ThatThu, which LechCODE then uses, so the order of
 * reads changes LechCODE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Entity.current;

namespace PELBETOR.Entity.HosFees.Reports.TongHopDV
{
    /// <summary>
    /// No member here sums the bucket values into SLTong or Tong; every display count and amount is
    /// assigned by the caller.
    /// </summary>
    public class TongHop
    {
        #region CONSTRUCTOR
        public TongHop()
        {
        }
        #endregion CONSTRUCTOR

        #region FIELD
        /// <summary>
        /// Strings start empty rather than null, so the display properties and TenCLS_MaCLS see
        /// null only if a caller assigns it.
        /// </summary>
        string _TenLoai = "";
        string _TenDV = "";
        string fMaDV = "";
        string _MaCLS = "";
        string _TenCLS = "";
        string _TenKho = "";
        string _TenGoiSanh = "";
        /// <summary>
        /// The bucket caches start null, and that null is what makes each bucket getter build its
        /// list on first read.
        /// </summary>
        List<ChiTiet> _lstChiTiet = null;
        List<ChiTiet> fLstThuPhi = null;
        List<ChiTiet> fLstBHYT = null;
        List<ChiTiet> fLstTreEm = null;
        List<ChiTiet> fLstKSK = null;
        #endregion FIELD

        #region PROPERTY
        #region THÔNG TIN HIỂN THỊ
        [Display(AutoGenerateField = true
            , Name = "Nội dung thu"
            , Description = "Nội dung thu")]
        public string TenLoai
        {
            get { return _TenLoai; }
            set { _TenLoai = value; }
        }
        [Display(AutoGenerateField = true
            , Name = "Tên đơn vị"
            , Description = "Tên đơn vị phát sinh chi phí")]
        public string TenDV
        {
            get { return _TenDV; }
            set { _TenDV = value; }
        }
        [Display(AutoGenerateField = false
            , Name = "Mã đơn vị"
            , Description = "Mã đơn vị phát sinh chi phí")]
        public string MaDV
        {
            get { return fMaDV; }
            set { fMaDV = value; }
        }
        #region THU PHÍ
        [Display(AutoGenerateField = true
            , Name = "Lượt"
            , Description = "Số lượng thu phí")]
        public decimal SLThuPhi { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Tiền"
            , Description = "Thành tiền thu phí")]
        public decimal ThuPhi { get; set; }
        #endregion THU PHÍ
        #region BẢO HIỂM Y TẾ
        [Display(AutoGenerateField = true
            , Name = "Lượt"
            , Description = "Số lượng BHYT")]
        public decimal SLBHYT { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Tiền"
            , Description = "Thành tiền BHYT")]
        public decimal BHYT { get; set; }
        #endregion BẢO HIỂM Y TẾ
        #region TRẺ EM
        [Display(AutoGenerateField = true
            , Name = "Lượt"
            , Description = "Số lượng trẻ em")]
        public decimal SLTreEm { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Tiền"
            , Description = "Thành tiền trẻ em")]
        public decimal TreEm { get; set; }
        #endregion TRẺ EM
        #region KHÁM SỨC KHỎE
        [Display(AutoGenerateField = true
            , Name = "Lượt"
            , Description = "Số lượng Khám sức khỏe")]
        public decimal SLKSK { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Tiền"
            , Description = "Thành tiền Khám sức khỏe")]
        public decimal KSK { get; set; }
        #endregion KHÁM SỨC KHỎE
        #region TỔNG CỘNG
        [Display(AutoGenerateField = true
            , Name = "Lượt"
            , Description = "Số lượng Tổng cộng")]
        public decimal SLTong { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Tiền"
            , Description = "Thành tiền Tổng cộng")]
        public decimal Tong { get; set; }
        #endregion TỔNG CỘNG
        #endregion THÔNG TIN HIỂN THỊ

        #region PHÁT SINH
        [Display(AutoGenerateField = true
            , Name = "Mã CLS+DV"
            , Description = "Mã cận lâm sàng, dịch vụ")]
        public string MaCLS
        {
            get { return _MaCLS; }
            set { _MaCLS = value; }
        }
        [Display(AutoGenerateField = true
            , Name = "Tên CLS+DV"
            , Description = "Tên cận lâm sàng, dịch vụ")]
        public string TenCLS
        {
            get { return _TenCLS; }
            set { _TenCLS = value; }
        }
        public string TenCLS_MaCLS
        {
            // Recomputed on each read by filling {0} with TenCLS and {1} with MaCLS, which gives a
            // name-[code] label.
            get { return "{0}-[{1}]".toVFormat(TenCLS, MaCLS); }
        }
        [Display(AutoGenerateField = true
            , Name = "Tên kho"
            , Description = "Tên kho")]
        public string TenKho
        {
            get { return _TenKho; }
            set { _TenKho = value; }
        }
        [Display(AutoGenerateField = true
            , Name = "Tên gói"
            , Description = "Tên gói sanh")]
        public string TenGoiSanh
        {
            get { return _TenGoiSanh; }
            set { _TenGoiSanh = value; }
        }
        #endregion PHÁT SINH

        #region NON-DISPLAY
        /// <summary>
        /// Danh sách chi tiết
        /// </summary>
        public List<ChiTiet> lstChiTiet
        {
            // Assigning a new detail list does not reset the four bucket caches; a bucket built
            // earlier keeps its old rows until that bucket is set to null.
            set { _lstChiTiet = value; }
            get { return _lstChiTiet; }
        }
        public List<ChiTiet> lstThuPhi
        {
            set { fLstThuPhi = value; }
            get
            {
                // Filters lstChiTiet only while the cache is null; if lstChiTiet is still null at
                // that point, Where throws ArgumentNullException.
                if (fLstThuPhi.IsNull())
                {
                    // DTBHYT 0 is the fee-paying bucket. The four getters use 0, 1, 2 and 4, so a
                    // detail row with 3 or any other value lands in none of them.
                    fLstThuPhi = this.lstChiTiet.Where(x => x.DTBHYT == 0).ToList();
                }
                return fLstThuPhi;
            }
        }
        public List<ChiTiet> lstBHYT
        {
            set { fLstBHYT = value; }
            get
            {
                if (fLstBHYT.IsNull())
                {
                    // DTBHYT 1 selects the insurance bucket, which is filtered and cached the same
                    // way as lstThuPhi.
                    fLstBHYT = this.lstChiTiet.Where(x => x.DTBHYT == 1).ToList();
                }
                return fLstBHYT;
            }
        }
        public List<ChiTiet> lstTreEm
        {
            set { fLstTreEm = value; }
            get
            {
                if (fLstTreEm.IsNull())
                {
                    // DTBHYT 2 selects the child bucket.
                    fLstTreEm = this.lstChiTiet.Where(x => x.DTBHYT == 2).ToList();
                }
                return fLstTreEm;
            }
        }
        public List<ChiTiet> lstKSK
        {
            set { fLstKSK = value; }
            get
            {
                if (fLstKSK.IsNull())
                {
                    // DTBHYT 4 selects the health-check bucket; no getter filters on 3.
                    fLstKSK = this.lstChiTiet.Where(x => x.DTBHYT == 4).ToList();
                }
                return fLstKSK;
            }
        }
        #endregion NON-DISPLAY
        #endregion PROPERTY

    }

    /// <summary>
    /// Entity Chi Tiết và Phiếu Thu Số / Hóa đơn
    /// </summary>
    public class ChiTiet_BL
    {
        #region CONSTRUCTOR
        public ChiTiet_BL() { }
        #endregion CONSTRUCTOR

        #region PROPERTY
        public string MaBN { get; set; }
        public string SoID { get; set; }
        public string SoCT { get; set; }
        public string KyHieu { get; set; }
        public string Quyen { get; set; }
        public string SoBL { get; set; }
        public DateTime NgayCT { get; set; }
        /// <summary>
        /// NoiTru 1 makes Lech_BNTra match SoID against maba in current.congno; any other value
        /// matches it against makb.
        /// </summary>
        public decimal NoiTru { get; set; }
        /// <summary>
        /// Thu tiền này nằm trong chi tiết tầng phiếu thu
        /// </summary>
        public decimal ThucThu { get; set; }
        /// <summary>
        /// ThucThuBH là số tiền chi tiết tổng trong phiếu thu
        /// </summary>
        public decimal ThucThuBH { get; set; }
        public decimal ThucThuTP { get; set; }
        /// <summary>
        /// Tiền phiếu thu này sẽ so sánh với chứng từ / phiếu bán lẻ (tổng số tiền)
        /// </summary>
        public decimal ThucThu_Thuong { get; set; }
        /// <summary>
        /// Tiền phiếu thu này sẽ so sánh với chứng từ / phiếu dịch vụ hóa đơn (tổng số tiền)
        /// </summary>
        public decimal ThucThu_DichVu { get; set; }
        /// <summary>
        /// BNTra là số tiền chi tiết cho mặt hàng (BL, HD)
        /// </summary>
        public decimal BNTra { get; set; }
        /// <summary>
        /// BNTra_BL and BNTra_HD are the billed sides that Lech_BNTra_BL and Lech_BNTra_HD compare
        /// against ThucThu_Thuong and ThucThu_DichVu.
        /// </summary>
        public decimal BNTra_BL { get; set; }
        public decimal BNTra_HD { get; set; }
        /// <summary>
        /// Always returns ThucThu − BNTra, but a gap beyond ±200 first loads MienGiam and ThatThu
        /// from current.congno. ThucThu 1000 with BNTra 700 gives 300 and triggers the lookup,
        /// while 1000 with 800 gives exactly 200 and does not, since the bounds are strict.
        /// </summary>
        public decimal Lech_BNTra
        {
            get
            {
                decimal lech = this.ThucThu - this.BNTra;
                if (lech > 200m
                    || lech < -200m
                    )
                {
                    // Selects the debt row for this patient where xoa is 0, with MaBN and SoID
                    // passed through toPgVAR. COALESCE turns a null miengiam or thatthu into 0, so
                    // a matching row always yields numbers.
                    string varQuery = "";
                    varQuery += " SELECT ";
                    varQuery += "         COALESCE(cn.miengiam,0) AS miengiam, ";
                    varQuery += "         COALESCE(cn.thatthu,0) AS thatthu ";
                    varQuery += " FROM current.congno AS cn ";
                    varQuery += " WHERE   cn.xoa = 0 ";
                    varQuery += "     AND cn.mabn = " + this.MaBN.toPgVAR() + " ";
                    if (this.NoiTru == 1)
                        varQuery += " AND cn.maba = " + this.SoID.toPgVAR() + " ";
                    else varQuery += " AND cn.makb = " + this.SoID.toPgVAR();
                    // When no row comes back, MienGiam and ThatThu keep whatever values they
                    // already had.
                    System.Data.DataRow r = PELBETOR.ClsPostgres.CmdPgSQL.getFirstRow(varQuery);
                    if (r.IsNotNull())
                    {
                        this.MienGiam = r["miengiam"].toDecimal();
                        this.ThatThu = r["thatthu"].toDecimal();
                    }
                    if (this.NoiTru == 0)
                    {
                        decimal num = 0;
                        num *= 0.01m;
                        varQuery = "";
                        varQuery += " SELECT  CAST( ";
                        varQuery += "             SUM( ";
                        varQuery += "                 COALESCE(hd.giaban,0)*COALESCE(hd.theodon,0)*(CASE WHEN dt.bhyt IN (0,4) OR hd.bhyt = 0 THEN 1 ELSE " + num.ToString() + " END) ";
                        varQuery += "                 ) ";
                        varQuery += "         AS decimal) AS khonglaythuoc";
                        varQuery += " FROM current.pshdxn AS hd ";
                        varQuery += " INNER JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";
                        varQuery += " WHERE   hd.xoa = 0 ";
                        varQuery += "     AND hd.mabn = " + this.MaBN.toPgVAR();
                        varQuery += "     AND hd.makh = " + this.SoID.toPgVAR();
                        varQuery += "     AND hd.soctvp <> '' ";
                        varQuery += "     AND COALESCE(hd.soluong,0) = 0 ";
                        varQuery += "     AND hd.noitru = 0 ";
                        varQuery += "     AND hd.dain IN (2,3) ";
                    }
                }
                return this.ThucThu - this.BNTra;
            }
        }
        public decimal Lech_BNTra_BL
        {
            get
            {
                // Compares the receipt total against the retail-slip total; the setter discards
                // assigned values, so the result always reflects the two source properties.
                return ThucThu_Thuong - BNTra_BL;
            }
            set
            {

            }
        }
        public decimal Lech_BNTra_HD {
            get
            {
                // Same comparison for the service-invoice side: ThucThu_DichVu minus BNTra_HD.
                return ThucThu_DichVu - BNTra_HD;
            }
            set
            {

            }
        }
        public decimal MienGiam { get; set; }
        public decimal ThatThu { get; set; }
        public decimal KhongLayThuoc { get; set; }
        public decimal LechCODE
        {
            // Nets adjustments out of the billed amount: BNTra 1000, MienGiam 100, ThatThu 50,
            // KhongLayThuoc 0 and ThucThu 850 give 0. Because Lech_BNTra can overwrite MienGiam
            // and ThatThu, reading it first can change this result.
            get { return this.BNTra - this.MienGiam - this.ThatThu + this.KhongLayThuoc - this.ThucThu; }
        }
        #endregion PROPERTY
    }
}
