/*
 * A billing line whose tracked setters raise a shared dirty flag whenever an assigned value
 * differs from the stored one. Reading BNTra, BNTra_HD or BNTra_BL while that flag is up runs
 * CalCphi, which recomputes all three amounts and clears the flag, so the amounts stay cached
 * until the next real change. For insured KTCao lines, CalCphi also needs TienThu_KTC, MaCC and
 * MienChiTra. These come from one lazily run PostgreSQL query keyed by MaBN and SoID and stay
 * cached for the life of the object. CphiKTC turns them into the patient and insurance parts.
 */
using System;
using System.Collections;
using System.Data;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees.Reports.TongHopDV
{
    public class ChiTiet
    {
        /// <summary>
        /// This is an auto-property, so assigning it never raises the dirty flag. CalCphi still
        /// reads it in the "1_1" case, so changing it alone does not trigger a recompute on the
        /// next read.
        /// </summary>
        public  bool dichvu92118 {get;set;}
        #region public decimal TienThu_KTC
	    /// <summary>
	    /// The dirty flag shared by all tracked setters. It starts false, so a new object whose
	    /// fields were never changed returns 0 from the three amount getters without running
	    /// CalCphi.
	    /// </summary>
	    private bool _IsChanged=false;
        /// <summary>
        /// Read-only from outside, and only CalCphi resets it to false.
        /// </summary>
        public bool IsChanged
        {
            get { return _IsChanged;}
        }
        private string              fHoTenBN;
        /// <summary>
        /// A plain backing-field property with no change tracking, so it has no effect on the
        /// cached amounts.
        /// </summary>
        public  string              HoTenBN{get{return fHoTenBN;}set{fHoTenBN=value;}}
        private string              _MaBN;
        public  string              MaBN
        {
            get { return _MaBN;}
            set {
                // Every tracked setter below uses this pattern. |= only ever turns the flag on,
                // and only when the new value differs (string != compares text, not references).
                // Assigning an equal value, such as NoiTru 0 over 0, keeps a clean line clean, and
                // a real change stays flagged until CalCphi clears it.
                _IsChanged |= _MaBN != value;
                _MaBN = value;
                }
        }
        private string              _SoID;
        public  string              SoID
        {
            get { return _SoID;}
            set {
                _IsChanged |= _SoID != value;
                _SoID = value;
                }
        }
        private decimal             _NoiTru;
        public  decimal             NoiTru
        {
            get { return _NoiTru;}
            set {
                _IsChanged |= _NoiTru != value;
                _NoiTru = value;
                }
        }
        private decimal             _ThucThu;
        public  decimal             ThucThu
        {
            get { return _ThucThu;}
            set {
                _IsChanged |= _ThucThu != value;
                _ThucThu = value;
                }
        }
        private string              _SoCT;
        public  string              SoCT
        {
            get { return _SoCT;}
            set {
                _IsChanged |= _SoCT != value;
                _SoCT = value;
                }
        }
        private DateTime            _NgayCT;
        public  DateTime            NgayCT
        {
            get { return _NgayCT;}
            set {
                _IsChanged |= _NgayCT != value;
                _NgayCT = value;
                }
        }
        private string              _TachHD;
        public  string              TachHD
        {
            get { return _TachHD;}
            set {
                _IsChanged |= _TachHD != value;
                _TachHD = value;
                }
        }
        private decimal             _NhaThuoc;
        public  decimal             NhaThuoc
        {
            get { return _NhaThuoc;}
            set {
                _IsChanged |= _NhaThuoc != value;
                _NhaThuoc = value;
                }
        }
        private decimal             _LoaiBLDV;
        public  decimal             LoaiBLDV
        {
            get { return _LoaiBLDV;}
            set {
                _IsChanged |= _LoaiBLDV != value;
                _LoaiBLDV = value;
                }
        }
        private string _MaCLS;
        public string MaCLS
        {
            get { return _MaCLS; }
            set
            {
                _IsChanged |= _MaCLS != value;
                _MaCLS = value;
            }
        }
        private string _TenCLS;
        public string TenCLS
        {
            get { return _TenCLS; }
            set
            {
                _IsChanged |= _TenCLS != value;
                _TenCLS = value;
            }
        }
        private decimal             _DonGia;
        public  decimal             DonGia
        {
            get { return _DonGia;}
            set {
                _IsChanged |= _DonGia != value;
                _DonGia = value;
                }
        }
        private decimal             _GiaBH;
        public  decimal             GiaBH
        {
            get { return _GiaBH;}
            set {
                _IsChanged |= _GiaBH != value;
                _GiaBH = value;
                }
        }
        private decimal             _ChenhLech;
        public  decimal             ChenhLech
        {
            get { return _ChenhLech;}
            set {
                _IsChanged |= _ChenhLech != value;
                _ChenhLech = value;
                }
        }
        private decimal             _ThanhTien;
        public  decimal             ThanhTien
        {
            get { return _ThanhTien;}
            set {
                _IsChanged |= _ThanhTien != value;
                _ThanhTien = value;
                }
        }
        private decimal             _MienGiam;
        public  decimal             MienGiam
        {
            get { return _MienGiam;}
            set {
                _IsChanged |= _MienGiam != value;
                _MienGiam = value;
                }
        }
        private decimal             _PTTraiTuyen;
        public  decimal             PTTraiTuyen
        {
            get { return _PTTraiTuyen;}
            set {
                _IsChanged |= _PTTraiTuyen != value;
                _PTTraiTuyen = value;
                }
        }
        private decimal             _SoLuong;
        public  decimal             SoLuong
        {
            get { return _SoLuong;}
            set {
                _IsChanged |= _SoLuong != value;
                _SoLuong = value;
                }
        }
        private decimal             _DichVu;
        public  decimal             DichVu
        {
            get { return _DichVu;}
            set {
                _IsChanged |= _DichVu != value;
                _DichVu = value;
                }
        }
        private decimal             _BHYT;
        public  decimal             BHYT
        {
            get { return _BHYT;}
            set {
                _IsChanged |= _BHYT != value;
                _BHYT = value;
                }
        }
        private decimal             _KTCao;
        public  decimal             KTCao
        {
            get { return _KTCao;}
            set {
                _IsChanged |= _KTCao != value;
                _KTCao = value;
                }
        }
        private decimal             _DTBHYT;
        public  decimal             DTBHYT
        {
            get { return _DTBHYT;}
            set {
                _IsChanged |= _DTBHYT != value;
                _DTBHYT = value;
                }
        }
        private bool                _bDTBHYT;
        public  bool                bDTBHYT
        {
            get { return _bDTBHYT;}
            set {
                _IsChanged |= _bDTBHYT != value;
                _bDTBHYT = value;
                }
        }
        private decimal             _PSPTThu;
        public  decimal             PSPTThu
        {
            get { return _PSPTThu;}
            set {
                _IsChanged |= _PSPTThu != value;
                _PSPTThu = value;
                }
        }
        private decimal             _PSVanChuyen;
        public  decimal             PSVanChuyen
        {
            get { return _PSVanChuyen;}
            set {
                _IsChanged |= _PSVanChuyen != value;
                _PSVanChuyen = value;
                }
        }
        private string              _Kho;
        public  string              Kho
        {
            get { return _Kho;}
            set {
                _IsChanged |= _Kho != value;
                _Kho = value;
                }
        }
        private string              _TenKho;
        public  string              TenKho
        {
            get { return _TenKho;}
            set {
                _IsChanged |= _TenKho != value;
                _TenKho = value;
                }
        }
        private string              _MaLoai;
        public  string              MaLoai
        {
            get { return _MaLoai;}
            set {
                _IsChanged |= _MaLoai != value;
                _MaLoai = value;
                }
        }
        private string              _TenLoai;
        public  string              TenLoai
        {
            get { return _TenLoai;}
            set {
                _IsChanged |= _TenLoai != value;
                _TenLoai = value;
                }
        }
        private string              _SoCTVP;
        public  string              SoCTVP
        {
            get { return _SoCTVP;}
            set {
                _IsChanged |= _SoCTVP != value;
                _SoCTVP = value;
                }
        }
        private string              _SoCTVPHD;
        public  string              SoCTVPHD
        {
            get { return _SoCTVPHD;}
            set {
                _IsChanged |= _SoCTVPHD != value;
                _SoCTVPHD = value;
                }
        }
        private string              _SoCTVPCL;
        public  string              SoCTVPCL
        {
            get { return _SoCTVPCL;}
            set {
                _IsChanged |= _SoCTVPCL != value;
                _SoCTVPCL = value;
                }
        }
        /// <summary>
        /// The total patient share has no setter, so its only source is CalCphi.
        /// </summary>
        private decimal             _BNTra;
        public decimal BNTra
        {
            get
            {
                // Recomputes lazily on read; when nothing has changed, the value from the last
                // CalCphi run is returned.
                if(IsChanged) CalCphi();
                return _BNTra;
            }
        }
        private decimal             _BNTra_HD;
        public  decimal             BNTra_HD
        {
            get
            {
                if (IsChanged) CalCphi();
                return _BNTra_HD;
            }
            // Setting BNTra_HD or BNTra_BL does not raise the flag. If the flag is already up, the
            // next read of any amount runs CalCphi and overwrites the assigned value.
            set { _BNTra_HD = value;
                }
        }
        private decimal             _BNTra_BL;
        public  decimal             BNTra_BL
        {
            get
            {
                if (IsChanged) CalCphi();
                return _BNTra_BL;
            }
            set { _BNTra_BL = value;
                }
        }

        /// <summary>
        /// Splits ktcao into a patient part and an insurance part, returned as boxed decimals under
        /// the keys "bntraktcao" and "bhyttraktcao". ptthu is the percent charged to the patient,
        /// and a positive tienthu_ktc limits the insurance part. The mienchitra and macc rules run
        /// after the percentage split and override it.
        /// </summary>
        private Hashtable CphiKTC(decimal ktcao, decimal ptthu, decimal tienthu_ktc, string macc, decimal mienchitra)
        {
            Hashtable lst = new Hashtable();
            decimal bhyttraktcao;
            decimal bntraktcao;
            bhyttraktcao = 0;
            bntraktcao = 0;

            // A positive tienthu_ktc caps the insurance part. Example: ktcao 1000, ptthu 20 and
            // tienthu_ktc 500 give an insurance share of 800, which exceeds 500, so insurance pays
            // 500 and the patient 500. A tienthu_ktc of 0 or less skips the cap.
            if (tienthu_ktc > 0 && ktcao * ((100 - ptthu) / 100) > tienthu_ktc)
            {
                bntraktcao = ktcao - tienthu_ktc;
                bhyttraktcao = tienthu_ktc;
            }
            else
            {
                // A plain percentage split: ktcao 1000 with ptthu 20 gives the patient 200 and
                // insurance 800. Decimal division keeps 20/100 exact.
                bntraktcao = ktcao * (ptthu / 100);
                bhyttraktcao = ktcao * ((100 - ptthu) / 100);
            }

            // When mienchitra is 1, the percentage is ignored and tienthu_ktc alone decides.
            // Against ktcao 1000, tienthu_ktc 500 gives patient 500 and insurance 500; tienthu_ktc
            // 0 charges the patient all 1000; tienthu_ktc 1200 gives insurance all 1000.
            if (mienchitra == 1)
            {
                if (ktcao > tienthu_ktc)
                {
                    bntraktcao = ktcao - tienthu_ktc;
                    bhyttraktcao = tienthu_ktc;
                }
                else
                {
                    bntraktcao = 0;
                    bhyttraktcao = ktcao;
                }
            }

            // This runs last, so for macc "QN" insurance takes the whole amount whatever the
            // earlier branches chose, and the patient part becomes 0.
            if (macc == "QN") { bhyttraktcao = bhyttraktcao + bntraktcao; bntraktcao = 0; }

            // Hashtable.Add throws on a repeated key. The table is new on each call and the two
            // keys differ, so this cannot happen here.
            lst.Add("bntraktcao", bntraktcao);
            lst.Add("bhyttraktcao", bhyttraktcao);

            return lst;
        }

        /// <summary>
        /// -1 means not yet loaded. The first read runs the query and fills this field together
        /// with _MaCC and _MienChiTra.
        /// </summary>
        decimal _TienThu_KTC = -1;
        private decimal TienThu_KTC
        {
            get
            {
                // Once the value is loaded, later changes to MaBN, SoID or NoiTru do not reload it
                // for this object.
                if (_TienThu_KTC == -1)
                {
                    string sql = "";
                    sql += " SELECT CAST(COALESCE(tienthu_ktc,0) AS decimal) AS tienthu_ktc, ";
                    sql += "        COALESCE(macc,'') AS macc, ";
                    sql += "        CAST(COALESCE(mienchitra,0) AS decimal) AS mienchitra ";
                    // NoiTru 1, or an SoID starting with "N", reads current.bnnoitru matched on
                    // maba. Every other line reads current.psdangky matched on makb. Both queries
                    // also match mabn to MaBN.
                    if (NoiTru == 1 || SoID.StartsWith("N"))
                    {
                        sql += " FROM current.bnnoitru ";
                        sql += " WHERE   mabn = " + MaBN.toPgVAR();
                        sql += "     AND maba = " + SoID.toPgVAR();
                    }
                    else
                    {
                        sql += " FROM current.psdangky ";
                        sql += " WHERE   mabn = " + MaBN.toPgVAR();
                        sql += "     AND makb = " + SoID.toPgVAR();
                    }

                    // Only the first returned row is used. COALESCE in the query has already
                    // turned database nulls into 0 or empty text.
                    DataRow row = PELBETOR.ClsPostgres.CmdPgSQL.getFirstRow(sql);
                    if (row != null)
                    {
                        _TienThu_KTC = row["tienthu_ktc"].toDecimal();
                        _MaCC = row["macc"]?.ToString() ?? "";
                        _MienChiTra = row["mienchitra"].toDecimal();
                    }
                    else
                    {
                        // When no row matches, amounts are 0 and macc is empty, so CphiKTC sees
                        // tienthu_ktc 0 and mienchitra 0 and does a plain percentage split.
                        _TienThu_KTC = 0m;
                        _MaCC = "";
                        _MienChiTra = 0;
                    }
                }
                return _TienThu_KTC;
            }
        }

        private string _MaCC;
        private string MaCC
        {
            get
            {
                // null means not loaded. Reading TienThu_KTC runs the shared query, which also
                // sets _MaCC; the increment only consumes the value.
                if (_MaCC == null)
                {
                    decimal x = TienThu_KTC;
                    ++x;
                }
                return _MaCC;
            }
        }
        decimal _MienChiTra = -1;
        private decimal MienChiTra
        {
            get
            {
                // Works like MaCC: -1 means not loaded, and reading TienThu_KTC sets this field as
                // a side effect.
                if (_MienChiTra == -1)
                {
                    decimal x = TienThu_KTC;
                    ++x;
                }
                return _MienChiTra;
            }
        }
        #endregion MaCC


        private decimal             _ThucThuBH;
        public  decimal             ThucThuBH
        {
            get { return _ThucThuBH;}
            set {
                _IsChanged |= _ThucThuBH != value;
                _ThucThuBH = value;
                }
        }
        private decimal             _ThucThuTP;
        public  decimal             ThucThuTP
        {
            get { return _ThucThuTP;}
            set {
                _IsChanged |= _ThucThuTP != value;
                _ThucThuTP = value;
                }
        }
        private decimal             _ThucThu_Thuong;
        public  decimal             ThucThu_Thuong
        {
            get { return _ThucThu_Thuong;}
            set {
                _IsChanged |= _ThucThu_Thuong != value;
                _ThucThu_Thuong = value;
                }
        }
        private decimal             _ThucThu_DichVu;
        public  decimal             ThucThu_DichVu
        {
            get { return _ThucThu_DichVu;}
            set {
                _IsChanged |= _ThucThu_DichVu != value;
                _ThucThu_DichVu = value;
                }
        }
        private decimal             _TachHD_PS;
        public  decimal             TachHD_PS
        {
            get { return _TachHD_PS;}
            set {
                _IsChanged |= _TachHD_PS != value;
                _TachHD_PS = value;
                }
        }
        #region public CalCphi()
        bool _CphiCLS =false;
        /// <summary>
        /// Tracked like the other inputs. When it is false, any line that reaches the last BNTra_HD
        /// branch gets BNTra_HD 0, so all of BNTra goes to BNTra_BL.
        /// </summary>
        public bool CphiCLS
        {
            get
            {
               return _CphiCLS;
            }
            set
            {
                _IsChanged |= _CphiCLS != value;
                _CphiCLS = value;
            }
        }
        /// <summary>
        /// Computes BNTra, then BNTra_HD, then BNTra_BL as their difference, and clears the flag.
        /// Calling it directly recomputes even when nothing changed. In both chains the cases are
        /// tested in order and the first match wins.
        /// </summary>
        public void CalCphi()
        {
            _BNTra = 0;
            // NhaThuoc 1, the TTDTN pair and the xMGx or xTTx pair all charge the full ThanhTien
            // with no insurance or discount. Because && binds tighter than ||, the third test
            // matches either Kho/MaLoai pair.
            if (NhaThuoc == 1)
            {
                _BNTra = ThanhTien;
            }
            //* Thanh toán dịch vụ của kho thuốc đầu ngày
            else if (Kho == "TTDTN" && MaLoai == "TTDTN")
            {
                _BNTra = ThanhTien;
            }
            //* Thanh toán dịch vụ của kho Máu dã lọc
            else if (Kho == "xMGx" && MaLoai == "xMGx" || Kho == "xTTx" && MaLoai == "xTTx")
            {
                _BNTra = ThanhTien;
            }
            else
            {
                // Lines with bDTBHYT false, or BHYT 0, pay ThanhTien less MienGiam. With bDTBHYT
                // true and BHYT neither 0 nor 1, no branch matches and BNTra stays 0.
                if (bDTBHYT == false || BHYT == 0) _BNTra = ThanhTien - MienGiam;
                else if (bDTBHYT == true && BHYT == 1)
                {
                    // Kho "CV" is all-or-nothing on PSVanChuyen: 0 charges the full ThanhTien, and
                    // any other value charges nothing.
                    if (Kho == "CV")
                    {
                        if (PSVanChuyen == 0) _BNTra = ThanhTien;
                        else _BNTra = 0;
                    }
                    else if (KTCao == 1)
                    {
                        // This is the only branch that reads TienThu_KTC, MaCC and MienChiTra, so
                        // only these lines run the database query. The split applies to GiaBH ×
                        // SoLuong, and the price difference is added in full. Example: a patient
                        // part of 200 plus SoLuong 2 × ChenhLech 10 gives 220.
                        Hashtable lst = CphiKTC(GiaBH * SoLuong, PSPTThu, TienThu_KTC, MaCC, MienChiTra);
                        _BNTra = Convert.ToDecimal(lst["bntraktcao"])
                               + SoLuong * ChenhLech;
                    }
                    else
                    {
                        // With ThucThuBH above 0, the patient pays PSPTThu percent of GiaBH ×
                        // SoLuong plus the difference. Example: PSPTThu 20, SoLuong 2, GiaBH 100
                        // and ChenhLech 10 give 40 + 20 = 60. Otherwise PSPTThu 100 charges the
                        // full ThanhTien, and any other rate charges only ChenhLech × SoLuong.
                        if (ThucThuBH > 0) _BNTra = PSPTThu * ((decimal)0.01) * SoLuong * GiaBH + ChenhLech * SoLuong;
                        else if (PSPTThu == 100) _BNTra = ThanhTien;
                        else _BNTra = ChenhLech * SoLuong;
                    }
                }
            }

            // BNTra_HD starts at 0 and stays 0 when no branch below assigns it.
            _BNTra_HD = 0;
            // This is checked first, so khoaduoc 2 with a positive thucthu_dichvunt puts the whole
            // ThanhTien in BNTra_HD even for NhaThuoc or TTDTN lines. Both fields are untracked
            // auto-properties, so setting them alone causes no recompute.
            if (khoaduoc.toDecimal() == 2 && thucthu_dichvunt.toDecimal() > 0)
            {
                _BNTra_BL = 0;
                _BNTra_HD = ThanhTien;
            }
            else if (NhaThuoc == 1)
            {
                _BNTra_HD = ThanhTien;
            }
            else if (Kho == "TTDTN" && MaLoai == "TTDTN")
            {
                // For TTDTN, the split depends on which received amount equals ThanhTien. A match
                // with ThucThu_DichVu puts it all in BNTra_HD, and a match with ThucThu_Thuong
                // puts none there; if both match, the first test wins. Otherwise TachHD_PS 1 takes
                // ThucThu_DichVu as is, and failing that, LoaiBLDV 1 takes all of ThanhTien.
                if (ThanhTien == ThucThu_DichVu)
                {
                    _BNTra_BL = 0;
                    _BNTra_HD = ThanhTien;
                }
                else if (ThanhTien == ThucThu_Thuong)
                {
                    _BNTra_BL = ThanhTien;
                    _BNTra_HD = 0;
                }
                else if (TachHD_PS == 1)
                    _BNTra_HD = ThucThu_DichVu;
                else
                {
                    if (LoaiBLDV == 1) _BNTra_HD = ThanhTien;
                }
            }
            else
            {
                if(CphiCLS)
                {
                    // Each TachHD code picks a gate and a formula. The shared formula charges
                    // uninsured lines ThanhTien less MienGiam, and insured lines with BHYT 1 only
                    // SoLuong × ChenhLech clamped at 0. Example: SoLuong 3 with ChenhLech -5 gives
                    // -15, which is clamped to 0.
                    switch (TachHD)
                    {
                        case "1_0": // Kê đơn và trả tiền
                            if (DichVu == 1) // Kê đơn cả BN và BHYT trả tiền
                            {
                                if (bDTBHYT == false || (bDTBHYT == true && BHYT == 0)) //* Nếu là NB không có BHYT
                                    _BNTra_HD = ThanhTien - MienGiam;
                                else if (bDTBHYT == true && BHYT == 1) //* Nếu là NB có BHYT
                                    //* Bệnh nhân BHYT chỉ trả tiền chênh lệch
                                    _BNTra_HD = SoLuong * ChenhLech <= 0 ? 0 : SoLuong * ChenhLech;
                            }
                            break;

                        case "1_1": // Kê đơn và trả tiền
                            if (DichVu == 1) // Kê đơn cả BN và BHYT trả tiền
                            {
                                //* Có tách hóa đơn chênh lệch
                                if (ChenhLech > 0) _BNTra_HD = SoLuong * ChenhLech <= 0 ? 0 : SoLuong * ChenhLech;
                                else
                                {
                                    // When there is no positive price difference, only dichvu92118
                                    // lets the line into BNTra_HD, at ThanhTien less MienGiam;
                                    // otherwise it stays 0.
                                    if (dichvu92118)
                                    {
                                        _BNTra_HD = ThanhTien - MienGiam;
                                    }
                                }
                            }
                            break;

                        case "2_0": // Kê ngoài và trả tiền khóa load
                            // The "2_x" codes also admit a line whose DichVu is not 1 when it has
                            // bDTBHYT true with BHYT 0. "2_1" then charges only the clamped
                            // difference, which is 0 whenever ChenhLech is 0 or less.
                            if (DichVu == 1 || (bDTBHYT == true && BHYT == 0))
                            {
                                if (bDTBHYT == false || (bDTBHYT == true && BHYT == 0))
                                    _BNTra_HD = ThanhTien - MienGiam;
                                else if (bDTBHYT == true && BHYT == 1)
                                    _BNTra_HD = SoLuong * ChenhLech <= 0 ? 0 : SoLuong * ChenhLech;
                            }
                            break;

                        case "2_1": // Kê ngoài và trả tiền khóa load
                            if (DichVu == 1 || (bDTBHYT == true && BHYT == 0))
                            {
                                _BNTra_HD = SoLuong * ChenhLech <= 0 ? 0 : SoLuong * ChenhLech;
                            }
                            break;

                        case "3_0": // Nhà thuốc và Trả tiền
                            // The "3_x" codes admit a line when DichVu is 1 or ChenhLech is
                            // positive, so a line with DichVu 0 and no positive difference stays
                            // at 0.
                            if (DichVu == 1 || ChenhLech > 0)
                            {
                                if (bDTBHYT == false || (bDTBHYT == true && BHYT == 0))
                                    _BNTra_HD = ThanhTien - MienGiam;
                                else if (bDTBHYT == true && BHYT == 1)
                                    _BNTra_HD = SoLuong * ChenhLech <= 0 ? 0 : SoLuong * ChenhLech;
                            }
                            break;

                        case "3_1": // Nhà thuốc và Trả tiền
                            if (DichVu == 1 || ChenhLech > 0)
                                _BNTra_HD = SoLuong * ChenhLech <= 0 ? 0 : SoLuong * ChenhLech;
                            break;

                        // The two "4_x" codes have no gate and share one formula.
                        case "4_0": // Kê xuống phòng thuốc và trả tiền
                        case "4_1":
                            if (bDTBHYT == false || (bDTBHYT == true && BHYT == 0))
                                _BNTra_HD = ThanhTien - MienGiam;
                            else if (bDTBHYT == true && BHYT == 1)
                                _BNTra_HD = SoLuong * ChenhLech <= 0 ? 0 : SoLuong * ChenhLech;
                            break;
                        // Any other code gives 0, including a null TachHD, which a C# string
                        // switch sends to default.
                        default:
                            _BNTra_HD = 0;
                            break;
                    }
                }
            }

            _BNTra_BL = 0;
            // BNTra_BL is whatever BNTra_HD did not take: BNTra 60 with BNTra_HD 20 gives 40. When
            // BNTra_HD exceeds BNTra, the result is negative, because nothing clamps it.
            _BNTra_BL = _BNTra - _BNTra_HD;
            // Cleared last, so the getters reuse these values until a tracked setter sees a real
            // change.
            _IsChanged = false;
        }
	    #endregion

        public decimal? thucthu_dichvunt { get; set; }
        public decimal? khoaduoc { get; set; }
        public decimal? loaigoi {get;set;}
        /// <summary>
        /// Recomputed on each read: loaigoi 1 and 2 give two fixed labels, and any other value
        /// gives the third.
        /// </summary>
        public string TenGoiSanh { get {
                decimal goi = loaigoi.toDecimalForce0();
                if (goi == 1) return "SỬ DỤNG GÓI SANH";
                if (goi == 2) return "SỬ DỤNG GÓI MỔ";
                return "KHÔNG SỬ DỤNG GÓI SANH";
            } }

        /// <summary>
        /// Plain display fields with no change tracking; CalCphi does not read them.
        /// </summary>
        public string Tuoibn {get;set;}
        public string Diachibn {get;set;}
        public string Gioitinh {get;set;}
        public string TheBHYT {get;set;}

        
        /// <summary>
        /// Oid, Quyen, SoBL, KyHieu, MaDV and TenDV are tracked even though CalCphi reads none of
        /// them, so changing any of them only causes an extra recompute on the next amount read.
        /// </summary>
        private long                _Oid;
        public  long                Oid
        {
            get { return _Oid;}
            set {
                _IsChanged |= _Oid != value;
                _Oid = value;
                }
        }
        
        private string              _Quyen;
        public  string              Quyen
        {
            get { return _Quyen;}
            set {
                _IsChanged |= _Quyen != value;
                _Quyen = value;
                }
        }
        private string              _SoBL;
        public  string              SoBL
        {
            get { return _SoBL;}
            set {
                _IsChanged |= _SoBL != value;
                _SoBL = value;
                }
        }
        private string              _KyHieu;
        public  string              KyHieu
        {
            get { return _KyHieu;}
            set {
                _IsChanged |= _KyHieu != value;
                _KyHieu = value;
                }
        }


        private string _MaDV;
        public string MaDV
        {
            get { return _MaDV; }
            set
            {
                _IsChanged |= _MaDV != value;
                _MaDV = value;
            }
        }
        private string _TenDV;
        public string TenDV
        {
            get { return _TenDV; }
            set
            {
                _IsChanged |= _TenDV != value;
                _TenDV = value;
            }
        }
    }
}
