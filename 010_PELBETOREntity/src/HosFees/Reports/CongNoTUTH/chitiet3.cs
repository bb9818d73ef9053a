/*
 * A report row that caches four derived totals. Every setter raises _IsChanged when the new value
 * differs from the stored one. Each computed getter calls CalTU, which recomputes all four totals
 * only while the flag is up and then clears it. Text and date setters raise the flag too, although
 * CalTU reads only the decimal inputs. CalTU can also lower the stored NgungTheoDoiTrongKy, so
 * that input may read back differently after any derived total is read.
 */
using System;

namespace PELBETOR.Entity.HosFees.Reports.CongNoTUTH
{
    public class chitiet3
    {
        /// <summary>
        /// _NgayVV2 and _NgayRV2 are nullable date counterparts of the string NgayVV and NgayRV.
        /// Nothing here keeps the two forms in sync.
        /// </summary>
        private DateTime? _NgayVV2;

        private DateTime? _NgayRV2;

        /// <summary>
        /// Starts false, which matches the cached totals all being zero on a new instance. True
        /// means the cached totals are stale.
        /// </summary>
        private Boolean _IsChanged = false;

        private String _MaBN = "";

        private String _SoID = "";

        private String _HoTenBN = "";

        private String _TuoiBN = "";

        private String _MaDV = "";

        private String _TenDV = "";

        private String _NgayVV = "";

        private String _NgayRV = "";

        private Decimal _TamUngDauKy = 0;

        private Decimal _TamUngTrongKy = 0;

        private Decimal _ChiPhieuThuDauKy = 0;

        private Decimal _ChiPhieuThuTrongKy = 0;

        private Decimal _PhieuChiDauKy = 0;

        private Decimal _PhieuChiTrongKy = 0;

        private Decimal _NgungTheoDoiDauKy = 0;

        private Decimal _NgungTheoDoiTrongKy = 0;

        private Decimal _TamUngDauKy2 = 0;

        private Decimal _NgungTheoDoiTrongKy2 = 0;

        private Decimal _HoanUngTrongKy = 0;

        private Decimal _TamUngCuoiKy = 0;

        /// <summary>
        /// Read-only. Only setters raise it and only CalTU clears it.
        /// </summary>
        public Boolean IsChanged { get { return this._IsChanged; } }

        /// <summary>
        /// The OR keeps the flag raised once any field has changed, and assigning the value already
        /// stored leaves the flag untouched. String != here is an ordinal, case-sensitive
        /// comparison.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Mã BN", Description="Mã số bệnh nhân")]
        public String MaBN { get { return this._MaBN; } set { this._IsChanged = this._IsChanged || (this._MaBN !=  value ); _MaBN = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="ID Khám", Description="Số ID khám bệnh")]
        public String SoID { get { return this._SoID; } set { this._IsChanged = this._IsChanged || (this._SoID !=  value ); _SoID = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Họ tên", Description="Họ tên bệnh nhân")]
        public String HoTenBN { get { return this._HoTenBN; } set { this._IsChanged = this._IsChanged || (this._HoTenBN !=  value ); _HoTenBN = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tuổi", Description="Tuổi bệnh nhân")]
        public String TuoiBN { get { return this._TuoiBN; } set { this._IsChanged = this._IsChanged || (this._TuoiBN !=  value ); _TuoiBN = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Mã ĐV", Description="Mã đơn vị bệnh nhân")]
        public String MaDV { get { return this._MaDV; } set { this._IsChanged = this._IsChanged || (this._MaDV !=  value ); _MaDV = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tên ĐV", Description="Tên đơn vị bệnh nhân")]
        public String TenDV { get { return this._TenDV; } set { this._IsChanged = this._IsChanged || (this._TenDV !=  value ); _TenDV = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Vào viện", Description="Ngày vào viện")]
        public String NgayVV { get { return this._NgayVV; } set { this._IsChanged = this._IsChanged || (this._NgayVV !=  value ); _NgayVV = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Ra viện", Description="Ngày ra viện")]
        public String NgayRV { get { return this._NgayRV; } set { this._IsChanged = this._IsChanged || (this._NgayRV !=  value ); _NgayRV = value; } }

        /// <summary>
        /// Shares its Display Name with NgayVV, so columns generated from these attributes can show
        /// two identical headings.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Vào viện", Description="Ngày vào viện")]
        public DateTime? NgayVV2
        {
            get
            {
                return this._NgayVV2;
            }
            set
            {
                // Counts as a change when exactly one of the old and new values is null, or when
                // both have values that differ. Null to null is no change.
                this._IsChanged = (this._IsChanged ||this._NgayVV2.HasValue != value.HasValue ||this._NgayVV2.HasValue && this._NgayVV2.GetValueOrDefault() != value.GetValueOrDefault());
                _NgayVV2 = value;
            }
        }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Ra viện", Description="Ngày ra viện")]
        public DateTime? NgayRV2
        {
            get
            {
                return this._NgayRV2;
            }
            set
            {
                this._IsChanged = (this._IsChanged ||this._NgayRV2.HasValue != value.HasValue ||this._NgayRV2.HasValue && this._NgayRV2.GetValueOrDefault() != value.GetValueOrDefault());
                _NgayRV2 = value;
            }
        }

        /// <summary>
        /// Setting any decimal input only raises the flag. The totals are recomputed lazily on the
        /// next read of a derived getter.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tạm ứng", Description="Tổng tạm ứng bệnh nhân")]
        public Decimal TamUngDauKy { get { return this._TamUngDauKy; } set { this._IsChanged = this._IsChanged || (this._TamUngDauKy !=  value ); _TamUngDauKy = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tạm ứng trong kỳ", Description="Tổng tạm ứng bệnh nhân trong tháng làm việc")]
        public Decimal TamUngTrongKy { get { return this._TamUngTrongKy; } set { this._IsChanged = this._IsChanged || (this._TamUngTrongKy !=  value ); _TamUngTrongKy = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Chi trong phiếu thu", Description="Phiếu chi được tính khi lập phiếu thu")]
        public Decimal ChiPhieuThuDauKy { get { return this._ChiPhieuThuDauKy; } set { this._IsChanged = this._IsChanged || (this._ChiPhieuThuDauKy !=  value ); _ChiPhieuThuDauKy = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Chi trong phiếu thu trong kỳ", Description="Phiếu chi được tính khi lập phiếu thu trong kỳ")]
        public Decimal ChiPhieuThuTrongKy { get { return this._ChiPhieuThuTrongKy; } set { this._IsChanged = this._IsChanged || (this._ChiPhieuThuTrongKy !=  value ); _ChiPhieuThuTrongKy = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Phiếu chi", Description="Phiếu chi lập hoàn ứng tiền dư")]
        public Decimal PhieuChiDauKy { get { return this._PhieuChiDauKy; } set { this._IsChanged = this._IsChanged || (this._PhieuChiDauKy !=  value ); _PhieuChiDauKy = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Phiếu chi trong kỳ", Description="Phiếu chi lập hoàn ứng tiền dư trong kỳ")]
        public Decimal PhieuChiTrongKy { get { return this._PhieuChiTrongKy; } set { this._IsChanged = this._IsChanged || (this._PhieuChiTrongKy !=  value ); _PhieuChiTrongKy = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Ngưng theo dõi", Description="Ngưng theo dõi")]
        public Decimal NgungTheoDoiDauKy { get { return this._NgungTheoDoiDauKy; } set { this._IsChanged = this._IsChanged || (this._NgungTheoDoiDauKy !=  value ); _NgungTheoDoiDauKy = value; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Ngưng theo dõi trong kỳ", Description="Ngưng theo dõi trong kỳ")]
        public Decimal NgungTheoDoiTrongKy { get { return this._NgungTheoDoiTrongKy; } set { this._IsChanged = this._IsChanged || (this._NgungTheoDoiTrongKy !=  value ); _NgungTheoDoiTrongKy = value; } }

        /// <summary>
        /// Reading this getter can run CalTU and so write fields, including NgungTheoDoiTrongKy.
        /// The same holds for the three getters below.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tạm ứng đầu kỳ thực", Description="Tổng tạm ứng bệnh nhân")]
        public Decimal TamUngDauKy2 { get { this.CalTU(); return this._TamUngDauKy2; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Ngưng theo dõi trong kỳ thực", Description="Ngưng theo dõi trong kỳ thực")]
        public Decimal NgungTheoDoiTrongKy2 { get { this.CalTU(); return this._NgungTheoDoiTrongKy2; } }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tổng hoàn trong kỳ", Description="Tổng hoàn trong kỳ")]
        public Decimal HoanUngTrongKy { get { this.CalTU(); return this._HoanUngTrongKy; } }

        /// <summary>
        /// Stays consistent with the other three totals because all four come from the same CalTU
        /// pass.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tạm ứng cuối kỳ", Description="Tạm ứng cuối kỳ")]
        public Decimal TamUngCuoiKy { get { this.CalTU(); return this._TamUngCuoiKy; } }

        /// <summary>
        /// Callers may invoke it directly. Like the getters, it does nothing while IsChanged is
        /// false.
        /// </summary>
        public void CalTU()
        {
            if(this.IsChanged)
            {
                // E.g. TamUngDauKy 1000, ChiPhieuThuDauKy 200, PhieuChiDauKy 100 and
                // NgungTheoDoiDauKy 0 give 700.
                this._TamUngDauKy2 = this._TamUngDauKy - this._ChiPhieuThuDauKy - this._PhieuChiDauKy - this._NgungTheoDoiDauKy;
                // Caps _NgungTheoDoiTrongKy at TamUngDauKy2 by writing the input field itself,
                // e.g. 900 becomes 700. There is no lower bound, so a negative TamUngDauKy2
                // replaces any larger stored value.
                if (this._NgungTheoDoiTrongKy > this._TamUngDauKy2) this._NgungTheoDoiTrongKy = this._TamUngDauKy2;
                this._NgungTheoDoiTrongKy2 = this._NgungTheoDoiTrongKy;
                // E.g. ChiPhieuThuTrongKy 50, PhieuChiTrongKy 0 and the capped 700 give 750.
                this._HoanUngTrongKy = this._ChiPhieuThuTrongKy + this._PhieuChiTrongKy + this._NgungTheoDoiTrongKy;
                // Equals TamUngDauKy2 + TamUngTrongKy - HoanUngTrongKy and uses the capped value.
                // E.g. with TamUngTrongKy 500: 700 + 500 - 750 = 450.
                this._TamUngCuoiKy = this._TamUngDauKy + this._TamUngTrongKy - this._ChiPhieuThuDauKy - this._ChiPhieuThuTrongKy - this._PhieuChiDauKy - this._PhieuChiTrongKy - this._NgungTheoDoiDauKy - this._NgungTheoDoiTrongKy;

                // Cleared only after all four totals are written, so later reads skip
                // recomputation until a setter changes a value.
                this._IsChanged = false;
            }
        }
    }
}
