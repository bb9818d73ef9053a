/*
 * Holds one patient's summary record for XML export under the root element TONG_HOP, combining
 * plain stored fields with money totals that are recomputed on every read. The totals, T_THUOC
 * through T_NGOAIDS, add up amounts from dsach_chi_tiet_thuoc and dsach_chi_tiet_dvkt, and
 * quyet_dinh picks the formula. Under QD917 the insurer share is derived here from MUC_HUONG;
 * under QD4210 the per-line shares are summed; any other value gives zero. Some totals read
 * others: T_BHTT reads T_TONGCHI, and T_BNCCT reads both of them. ptngansach_thanhtien builds on
 * those totals and GetBntra builds on ptngansach_thanhtien, so the lists must be filled before any
 * of them is read.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.current;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
	[XmlRoot(ElementName = "TONG_HOP")]
	public class TONG_HOP
	{
		[XmlElement(ElementName = "MA_LK")]
		public string MA_LK { get; set; }

		[XmlElement(ElementName = "STT")]
		public decimal STT { get; set; }

		[XmlElement(ElementName = "MA_BN")]
		public string MA_BN { get; set; }

		[XmlElement(ElementName = "HO_TEN")]
		public string HO_TEN { get; set; }

		[XmlElement(ElementName = "NGAY_SINH")]
		public string NGAY_SINH { get; set; }

		[XmlElement(ElementName = "GIOI_TINH")]
		public decimal GIOI_TINH { get; set; }

		[XmlElement(ElementName = "DIA_CHI")]
		public string DIA_CHI { get; set; }

		[XmlElement(ElementName = "MA_THE")]
		public string MA_THE { get; set; }

		[XmlElement(ElementName = "MA_DKBD")]
		public string MA_DKBD { get; set; }

		[XmlElement(ElementName = "GT_THE_TU")]
		public string GT_THE_TU { get; set; }

		[XmlElement(ElementName = "GT_THE_DEN")]
		public string GT_THE_DEN { get; set; }

		[XmlElement(ElementName = "MIEN_CUNG_CT")]
		public string MIEN_CUNG_CT { get; set; }

		[XmlElement(ElementName = "TEN_BENH")]
		public string TEN_BENH { get; set; }

		[XmlElement(ElementName = "MA_BENH")]
		public string MA_BENH { get; set; }

		[XmlElement(ElementName = "MA_BENHKHAC")]
		public string MA_BENHKHAC { get; set; }

		[XmlElement(ElementName = "MA_LYDO_VVIEN")]
		public string MA_LYDO_VVIEN { get; set; }

		[XmlElement(ElementName = "MA_NOI_CHUYEN")]
		public string MA_NOI_CHUYEN { get; set; }

		private decimal _maTaiNan;

		[XmlElement(ElementName = "MA_TAI_NAN")]
		public decimal MA_TAI_NAN { get { return this._maTaiNan; } set { this._maTaiNan = value; } }

		[XmlElement(ElementName = "NGAY_VAO")]
		public string NGAY_VAO { get; set; }

		[XmlElement(ElementName = "NGAY_RA")]
		public string NGAY_RA { get; set; }

		[XmlElement(ElementName = "SO_NGAY_DTRI")]
		public decimal SO_NGAY_DTRI { get; set; }

		[XmlElement(ElementName = "KET_QUA_DTRI")]
		public decimal KET_QUA_DTRI { get; set; }

		[XmlElement(ElementName = "TINH_TRANG_RV")]
		public decimal TINH_TRANG_RV { get; set; }

		[XmlElement(ElementName = "NGAY_TTOAN")]
		public string NGAY_TTOAN { get; set; }

		/// <summary>
		/// A percentage held as a double. The QD917 branches of T_BHTT and T_NGOAIDS convert it to
		/// decimal and multiply it by 0.01, so a value of 80 scales the covered part to 80%.
		/// </summary>
		[XmlElement(ElementName = "MUC_HUONG")]
		public double MUC_HUONG { get; set; }

		[XmlElement(ElementName = "T_THUOC")]
		public decimal T_THUOC
		{
			get
			{
				// Reading a total replaces a null list container with a new empty one, so the
				// object is changed as a side effect. After any total has been read, both
				// containers are non-null and the sums below can run without their own null
				// checks.
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				if (quyet_dinh == v_QuyetDinh.QD917)
				{
					// QD917 rounds with Math.Round on a decimal, which rounds to zero decimal
					// places and sends midpoints to the even neighbour. QD4210 rounds through the
					// toRound extension instead.
					return Math.Round(Lamdba.newIfNull(dsach_chi_tiet_thuoc.CHI_TIET_THUOC).Sum(x => x.THANH_TIEN));
				}
				else if (quyet_dinh == v_QuyetDinh.QD4210)
				{
					return Lamdba.newIfNull(dsach_chi_tiet_thuoc.CHI_TIET_THUOC).Sum(x => x.THANH_TIEN).toRound();
				}
				return decimal.Zero;
			}
			// The empty setter keeps the property read/write, which XmlSerializer needs before it
			// will write the value. Any value assigned is dropped, including one read back from
			// XML, so the result always comes from the current lists.
			set { }
		}

		[XmlElement(ElementName = "T_VTYT")]
		public decimal T_VTYT
		{
			get
			{
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				// Only service lines whose MA_VAT_TU is non-empty count here. Drug lines are not
				// included.
				if (quyet_dinh == v_QuyetDinh.QD917)
					return Math.Round(dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => x.MA_VAT_TU.IsNotEmpty()).Sum(x => x.THANH_TIEN));
				else if (quyet_dinh == v_QuyetDinh.QD4210)
					return dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => x.MA_VAT_TU.IsNotEmpty()).Sum(x => x.THANH_TIEN).toRound();
				else
					return decimal.Zero;
			}
			set { }
		}

		[XmlElement(ElementName = "T_TONGCHI")]
		public decimal T_TONGCHI
		{
			get
			{
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				if (quyet_dinh == v_QuyetDinh.QD917)
				{
					// Adds every service line and every drug line, then rounds once on the
					// combined sum rather than rounding each list separately.
					return Math.Round(dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.THANH_TIEN) + dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.THANH_TIEN));
				}
				else if (quyet_dinh == v_QuyetDinh.QD4210)
				{
					return (dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.THANH_TIEN) + dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.THANH_TIEN)).toRound();
				}
				else
					return decimal.Zero;
			}
			set { }
		}

		[XmlElement(ElementName = "T_BHTT")]
		public decimal T_BHTT
		{
			get
			{
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				if (quyet_dinh == v_QuyetDinh.QD917)
				{
					// Service lines whose khocls matches "CV" through forceEqual are counted at
					// their full amount, and only the rest is scaled by MUC_HUONG.
					var temp = dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where((x) => x.khocls.forceEqual("CV")).Sum(x => x.THANH_TIEN);
					return System.Math.Round((this.T_TONGCHI - temp) * this.MUC_HUONG.toDecimal() * 0.01.toDecimal() + temp);
				}
				else if (quyet_dinh == v_QuyetDinh.QD4210)
				{
					// Under QD4210 the insurer amount is not derived from MUC_HUONG. It is the sum
					// of the T_BHTT already stored on each service and drug line.
					return (dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.T_BHTT) + dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.T_BHTT)).toRound();
				}
				else
					return decimal.Zero;
			}
			set { }
		}

		[XmlElement(ElementName = "T_BNCCT")]
		public decimal T_BNCCT
		{
			get
			{
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				if (quyet_dinh == v_QuyetDinh.QD917)
				{
					// Under QD917 the patient amount is whatever T_BHTT leaves of T_TONGCHI, so
					// both getters run again. Continuing the T_BHTT example, 1,000,000 − 840,000 =
					// 160,000.
					return this.T_TONGCHI - this.T_BHTT;
				}
				else if (quyet_dinh == v_QuyetDinh.QD4210)
				{
					return (dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.T_BNCCT) + dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.T_BNCCT)).toRound();
				}
				else
					return decimal.Zero;
			}
			set { }
		}

		[XmlElement(ElementName = "T_BNTT")]
		public decimal T_BNTT
		{
			get
			{
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				if (quyet_dinh == v_QuyetDinh.QD917)
				{
					// Under QD917 this uses the same formula as T_BNCCT, so the two always match
					// in that mode. Under QD4210 each is summed from its own per-line field.
					return this.T_TONGCHI - this.T_BHTT;
				}
				else if (quyet_dinh == v_QuyetDinh.QD4210)
				{
					return (dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.T_BNTT) + dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.T_BNTT)).toRound();
				}
				else
					return decimal.Zero;
			}
			set { }
		}

		[XmlElement(ElementName = "T_NGUONKHAC")]
		public decimal T_NGUONKHAC
		{
			get
			{
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				if (quyet_dinh == v_QuyetDinh.QD917)
				{
					// Under QD917 no other-source amount is computed, so this total is always
					// zero.
					return decimal.Zero;
				}
				else if (quyet_dinh == v_QuyetDinh.QD4210)
				{
					return (dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.T_NGUONKHAC) + dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.T_NGUONKHAC)).toRound();
				}
				else
					return decimal.Zero;
			}
			set { }
		}

		[XmlElement(ElementName = "T_NGOAIDS")]
		public decimal T_NGOAIDS
		{
			get
			{
				if (dsach_chi_tiet_dvkt.IsNull())
					dsach_chi_tiet_dvkt = new DSACH_CHI_TIET_DVKT();
				if (dsach_chi_tiet_thuoc.IsNull())
					dsach_chi_tiet_thuoc = new DSACH_CHI_TIET_THUOC();
				if (quyet_dinh == v_QuyetDinh.QD917)
				{
					// The amount scoped to MA_PTTT equal to 2, with the same split as T_BHTT. CV
					// service lines with that code are passed through in full. The code compares
					// with Equals(2m), so the per-line MA_PTTT values must be decimals for a line
					// to match.
					var tienPTTT = dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where((x) => x.khocls.forceEqual("CV") && x.MA_PTTT.Equals(2m)).Sum(x => x.THANH_TIEN);
					// This sum includes both service and drug lines and is rounded before the
					// split. Only service lines make up the full-amount part.
					var tien = System.Math.Round(dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where((x) => x.MA_PTTT.Equals(2m)).Sum(x => x.THANH_TIEN) +
						dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Where((x) => x.MA_PTTT.Equals(2m)).Sum(x => x.THANH_TIEN));

					// Example: tien 500,000, tienPTTT 100,000, MUC_HUONG 80. The result is
					// (500,000 − 100,000) × 0.8 + 100,000 = 420,000.
					return System.Math.Round((tien - tienPTTT) * this.MUC_HUONG.toDecimal() * 0.01.toDecimal() + tienPTTT);
				}
				else if (quyet_dinh == v_QuyetDinh.QD4210)
				{
					return (dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.T_NGOAIDS) + dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.T_NGOAIDS)).toRound();
				}
				else
				{
					return decimal.Zero;
				}
			}
			set { }
		}

		[XmlElement(ElementName = "NAM_QT")]
		public string NAM_QT { get; set; }

		[XmlElement(ElementName = "THANG_QT")]
		public string THANG_QT { get; set; }

		[XmlElement(ElementName = "MA_LOAI_KCB")]
		public decimal MA_LOAI_KCB { get; set; }

		[XmlElement(ElementName = "MA_KHOA")]
		public string MA_KHOA { get; set; }

		[XmlElement(ElementName = "MA_CSKCB")]
		public string MA_CSKCB { get; set; }

		[XmlElement(ElementName = "MA_KHUVUC")]
		public string MA_KHUVUC { get; set; }


		[XmlElement(ElementName = "MA_PTTT_QT")]
		public string MA_PTTT_QT { get; set; }

		[XmlElement(ElementName = "CAN_NANG")]
		public string CAN_NANG { get; set; }


		[XmlElement(ElementName = "NGAY_VAO_NOI_TRU")]
		public string NGAY_VAO_NOI_TRU { get; set; }

		public bool isExportNGAY_VAO_NOI_TRU { get; set; }
		public string cannang { get; set; }
		public decimal vanchuyen { get; set; }
		public DSACH_CHI_TIET_THUOC dsach_chi_tiet_thuoc { get; set; }
		public DSACH_CHI_TIET_DVKT dsach_chi_tiet_dvkt { get; set; }
		public DSACH_CHI_TIET_CLS dsach_chi_tiet_cls { get; set; }
		public DSACH_CHI_TIET_DIEN_BIEN_BENH dsach_chi_tiet_dien_bien_benh { get; set; }

		public decimal tienthu { get; set; }
		public decimal muc_huong_1 { get; set; }
		public decimal muc_huong_2 { get; set; }
		public string ma_khuvuc_1 { get; set; }
		public string ma_khuvuc_2 { get; set; }
		public bool CoBHYT2 { get; set; }
		/// <summary>
		/// Selects the formula used by every computed total. Any value other than QD917 or QD4210
		/// makes all of them return zero.
		/// </summary>
		public v_QuyetDinh quyet_dinh { get; set; }
		public string tuyenbv { get; set; }
		public string mabvchuyendi { get; set; }
		public string mabvchuyenden { get; set; }
		public string noitru_tinhtrangvv { get; set; }
		public string noitru_maxt { get; set; }
		public string madv_inphieu { get; set; }
		public string mathe_GT_THE_DEN { get; set; }
		public string taikhoan_inphieu { get; set; }
		public string psdangky_maba { get; set; }
		public decimal? psdangky_bant { get; set; }
		public decimal? benhnhan_onlynamsinh { get; set; }
		public decimal? ptngansach { get; set; }
		public string madoituong { get; set; }
		public string bnnoitru_maicd { get; set; }
		public string bnnoitru_maicdp { get; set; }
		public string bnnoitru_kqcdoan { get; set; }
		public string bnnoitru_kqcdoanp { get; set; }
		public string mayhct { get; set; }
		public string tenyhct { get; set; }
		public string tknhapbenh { get; set; }
		private decimal _dain;

		public decimal dain { get { return this._dain; } set { this._dain = value; } }
		public DateTime? ngay5nam { get; set; }
		public decimal? ravien { get; set; }
		public string bnnoitru_maxt { get; set; }
		public decimal? tuyenxml { get; set; }
		public decimal? db_tienthu { get; set; }
		public decimal? system_xml421yhct { get; set; }
		public List<khambenh> Khambenhs { get; set; }
		public List<qtdieutri> Qtdieutris { get; set; }
		public psdangky Psdangky_Print01 { get; set; }
		public bnnoitru Bnnoitru_Print01 { get; set; }

		public string xml421_MA_BENH { get; set; }
		public string xml421_TEN_BENH { get; set; }
		public string xml421_MA_BENHKHAC { get; set; }


		public string psdangky_maicd { get; set; }
		public string psdangky_kqcdoan { get; set; }
		public string psdangky_kqcdoanp { get; set; }
		public string psdangky_maicdp { get; set; }
		public string bnnoitru_kqcdoanxml { get; set; }
		public string bnnoitru_maicdpxml { get; set; }
		public string bnnoitru_maicdxml { get; set; }
		public decimal? bnnoitru_tuyen { get; set; }
		public decimal? bnnoitru_ravien { get; set; }

		public decimal? sdnguonkhac { get; set; }

		public decimal? thetam { get; set; }

		/// <summary>
		/// Returns the ptngansach percentage of T_BHTT plus T_BNCCT. Reading those two totals runs
		/// their getters, including the null-container replacement.
		/// </summary>
		public decimal ptngansach_thanhtien()
		{
			decimal r = new decimal();
			if (dsach_chi_tiet_thuoc.IsNotNull() && dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Any())
				r += dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Where((x) => x.PHAM_VI.toDecimalForce0() == 2).Sum(x => x.THANH_TIEN).toDecimalForce0();
			if (dsach_chi_tiet_dvkt.IsNotNull() && dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Any())
				r += dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where((x) => x.PHAM_VI.toDecimalForce0() == 2).Sum(x => x.THANH_TIEN).toDecimalForce0();

			// A null ptngansach fails the lifted comparison with 0, so both null and non-positive
			// values return zero.
			if (this.ptngansach > 0)
			{
				// Example: ptngansach 10, T_BHTT 840,000 and T_BNCCT 160,000 give 10 × 0.01 ×
				// 1,000,000 = 100,000.
				return (ptngansach.toDecimal() * 0.01.toDecimal() * (T_BHTT + T_BNCCT)).toDecimal();
			}
			else
				return decimal.Zero;

		}

		public decimal? psdangky_benhnhan_lao { get; set; }
		public string psdangky_mabv_dieutri_lao { get; set; }
		public DateTime? psdangky_ngaychungnhan_lao { get; set; }


		public string dmbenhnhan_cmnd { get; set; }
		public string dmbenhnhan_maxa { get; set; }
		public string dmxa_ma_lienthong { get; set; }
		public string dmhuyen_ma_lienthong { get; set; }
		public string dmtinh_ma_lienthong { get; set; }
		public decimal? bnnoitru_bangay { get; set; }

		/// <summary>
		/// Adds the patient amounts reported by each drug line and each service line through their
		/// own GetBntra, then subtracts this record's ptngansach share.
		/// </summary>
		public decimal GetBntra()
		{
			decimal dec = new decimal();

			decimal bhyt = new decimal();

			// A list is skipped when its container is null or holds no lines, and its part stays
			// zero. The CHI_TIET_THUOC and CHI_TIET_DVKT collections themselves are not
			// null-checked here.
			if (dsach_chi_tiet_thuoc.IsNotNull() && dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Any())
				dec = dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Sum(x => x.GetBntra());
			if (dsach_chi_tiet_dvkt.IsNotNull() && dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Any())
				bhyt = dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Sum(x => x.GetBntra());

			// ptngansach_thanhtien reads T_BHTT and T_BNCCT, so calling this method also replaces
			// any null list container with an empty one.
			var bn = dec + bhyt - this.ptngansach_thanhtien();
			// The result is clamped at zero. With line totals of 150,000 and 60,000 and a share of
			// 100,000 it returns 110,000, and with a share of 250,000 it returns 0 rather than
			// −40,000.
			if (bn < 0)
				bn = 0;
			return bn;
		}

		public string ma_lydo_vvien_bkchiphi { get; set; }

		public decimal? psdangky_tuyen { get; set; }
		public string psdangky_mabvdk { get; set; }
		public string psdangky_mabvkb { get; set; }
		public decimal? psdangky_giayxacnhancutru { get; set; }
		public decimal? psdangky_thetam { get; set; }
		public string psdangky_manoigt { get; set; }
		public decimal? psdangky_trangthaichuyentuyen { get; set; }
		public string psdangky_dtss { get; set; }
		public DateTime? dmbenhnhan_ngaysinh { get; set; }
		public decimal? dmbenhnhan_namsinh { get; set; }
		public string dmbenhnhan_dienthoai { get; set; }
		public string bnnoitru_lydovv { get; set; }
		public string psdangky_cdoantd { get; set; }
		public DateTime? psdangky_ngaydk { get; set; }
		public DateTime? bnnoitru_ngayvv { get; set; }
		public DateTime? psdangky_ngayinphieu { get; set; }
		public DateTime? psdangky_ngaytaikham { get; set; }
		public string chuyenvien_socv { get; set; }
		public string bnnoitru_mappdt { get; set; }
		public string makq { get; set; }

		public string bnnoitru_loidan { get; set; }
		public string ma_the_tam { get; set; }
		public string psdangky_loaiqh { get; set; }
		public string psdangky_hotenqh { get; set; }
		public string dmbenhnhan_noict { get; set; }
		public string bnnoitru_kqcdoanvv { get; set; }
		public string bnnoitru_dienbien { get; set; }
		public string MA_NGHE_NGHIEP { get; set; }
		public string MA_DANTOC { get; set; }
		public string MA_QUOCTICH { get; set; }
		public string MA_TAI_NAN4750 { get; set; }
		public string CAN_NANG_CON { get; set; }
		public string dmbenhnhan_diachi { get; set; }

		public string dmbenhnhan_nhommau { get; set; }
		public string dmxa4750_maxa { get; set; }
		public string dmxa4750_mahuyen { get; set; }
		public string dmxa4750_matinh { get; set; }
		public string khambenh_manv { get; set; }
		public string bnnoitru_tomtat_kq { get; set; }
		public string bnnoitru_kqcdoanpvv { get; set; }
		public DateTime? dmbenhnhan_ngaycap { get; set; }
		public string dmbenhnhan_noicap { get; set; }

		public int ttcon_loaitt { get; set; }

		public string pg_namrv { get; set; }
		public string pg_thangrv { get; set; }
		private decimal _chieucao;

		public decimal chieucao { get { return this._chieucao; } set { this._chieucao = value; } }
		private decimal _khambenhMaxSongaydt;

		public decimal khambenh_max_songaydt { get { return this._khambenhMaxSongaydt; } set { this._khambenhMaxSongaydt = value; } }

		public string MIEN_CUNG_CT_KETTHUC { get; set; }

		/// <summary>
		/// A get-only view of MIEN_CUNG_CT_KETTHUC. It has no setter, so XmlSerializer leaves it
		/// out of the output.
		/// </summary>
		public string MIEN_CUNG_CT_KETTHUC_CAL
		{
			get
			{
				// When the stored value is empty according to IsEmpty, the fixed string "99999999"
				// is returned. Otherwise the stored value is returned unchanged.
				if (MIEN_CUNG_CT_KETTHUC.IsEmpty())
					return "99999999";
				return MIEN_CUNG_CT_KETTHUC;
			}
		}

		public decimal dmxutri_ma4750 { get; set; }

		private decimal _mienchitra;

		public decimal mienchitra { get { return this._mienchitra; } set { this._mienchitra = value; } }
	}
}
