/*
 * Declares plain data classes, each a set of public auto-properties with no logic and no links
 * between classes. Every class carries Category("current"), and every property carries a Display
 * attribute whose GroupName holds a SQL column type such as varchar (20), numeric(4,1), date or
 * timestamp without time zone. Code that reads these attributes by reflection can learn each
 * column's type and size from them. The attributes are metadata only, so assigning a longer string
 * or a larger number than the GroupName allows raises nothing here. No property is nullable, so a
 * new instance holds null strings, zero decimals and DateTime.MinValue until values are set.
 */
namespace PELBETOR.Entity.current
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	
	[Category("current")]
	public class kbtqmat
	{
		/// <summary>
		/// The empty public parameterless constructor lets reflection-based mappers or generic
		/// new() constraints create instances; it assigns nothing, so the defaults named above
		/// apply.
		/// </summary>
		public kbtqmat()
		{
		}


		/// <summary>
		/// GroupName carries the column type, not a display group. Here varchar (20) means the
		/// value is expected to fit in 20 characters, a limit nothing in this class checks.
		/// </summary>
		[Display(GroupName ="varchar (20)")]
		public string mabn{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string makb{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string maba{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string mahsba{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string toanthan{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string hohap{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string xuongkhop{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tuanhoan{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tieuhoa{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tietnieu{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tmh{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tomtat{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string maicd{get;set;}

		/// <summary>
		/// A bare varchar with no length states no size limit, unlike maicd above at 20 characters.
		/// </summary>
		[Display(GroupName ="varchar")]
		public string kqcdoan{get;set;}

		/// <summary>
		/// Allowed 500 characters against 20 for maicd, so the two code fields are not
		/// interchangeable by size.
		/// </summary>
		[Display(GroupName ="varchar (500)")]
		public string maicdp{get;set;}

		[Display(GroupName ="varchar")]
		public string kqcdoanp{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string phanbiet{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string tienluong{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string ppdt{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string chedoan{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string kiencu{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string chamsoc{get;set;}

		/// <summary>
		/// timestamp without time zone keeps the date and the clock time but no offset, so the Kind
		/// or zone of an assigned DateTime has no place in this column type.
		/// </summary>
		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngayba{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string manv{get;set;}

		/// <summary>
		/// numeric(4,0) allows four whole digits, from -9999 to 9999 with no fraction, while the
		/// decimal property itself accepts far more.
		/// </summary>
		[Display(GroupName ="numeric(4,0)")]
		public decimal mach{get;set;}

		/// <summary>
		/// numeric(4,1) allows four digits with one after the point, so the widest value is 999.9.
		/// A value with two decimal places, such as 36.55, goes beyond the declared scale.
		/// </summary>
		[Display(GroupName ="numeric(4,1)")]
		public decimal nhietdo{get;set;}

		/// <summary>
		/// Unlike the numeric fields around it, this is text of up to 20 characters, so its type
		/// imposes no numeric range.
		/// </summary>
		[Display(GroupName ="varchar (20)")]
		public string huyetap{get;set;}

		[Display(GroupName ="numeric(4,0)")]
		public decimal nhiptho{get;set;}

		[Display(GroupName ="numeric(4,1)")]
		public decimal chieucao{get;set;}

		[Display(GroupName ="numeric(4,1)")]
		public decimal cannang{get;set;}

		/// <summary>
		/// Text of at most 2 characters, so "07" and "7" are different values here. The same
		/// varchar (2) and varchar (4) pair is declared in kbtresosinh, kehoach, nghiom, nhatkytk
		/// and phieutainan.
		/// </summary>
		[Display(GroupName ="varchar (2)")]
		public string thangkt{get;set;}

		[Display(GroupName ="varchar (4)")]
		public string namkt{get;set;}

	}


	[Category("current")]
	public class kbtresosinh
	{
		/// <summary>
		/// Several property names repeat from kbtqmat but with other types or sizes: toanthan is
		/// 1000 characters here against 255, cannang is numeric(6,2) against numeric(4,1), and manv
		/// is 10 characters against 20. Values copied between the two classes therefore need
		/// checking.
		/// </summary>
		public kbtresosinh()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string mabn{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string makb{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string maba{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string hotennv{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string chucvunv{get;set;}

		/// <summary>
		/// numeric(1,0) holds a single whole digit, -9 to 9. The same holds for cohm and mauda
		/// below.
		/// </summary>
		[Display(GroupName ="numeric(1,0)")]
		public decimal ditat{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal cohm{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string ditatct{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string maicdvk{get;set;}

		/// <summary>
		/// This GroupName text ends with a space, so an exact string comparison treats it as
		/// different from the plain "varchar" used elsewhere.
		/// </summary>
		[Display(GroupName ="varchar ")]
		public string kqcdoanvk{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string toanthan{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal mauda{get;set;}

		/// <summary>
		/// numeric(6,2) allows up to 9999.99. chieudai, vongdau and silveman use the same type.
		/// </summary>
		[Display(GroupName ="numeric(6,2)")]
		public decimal cannang{get;set;}

		[Display(GroupName ="numeric(6,2)")]
		public decimal chieudai{get;set;}

		[Display(GroupName ="numeric(6,2)")]
		public decimal vongdau{get;set;}

		/// <summary>
		/// numeric(3,1) caps the value at 99.9, against 999.9 for kbtqmat.nhietdo.
		/// </summary>
		[Display(GroupName ="numeric(3,1)")]
		public decimal nhietdo{get;set;}

		/// <summary>
		/// Here the value keeps one decimal place, while kbtqmat.nhiptho is declared as the
		/// whole-number numeric(4,0).
		/// </summary>
		[Display(GroupName ="numeric(3,1)")]
		public decimal nhiptho{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string nghephoi{get;set;}

		[Display(GroupName ="numeric(6,2)")]
		public decimal silveman{get;set;}

		[Display(GroupName ="numeric(4,1)")]
		public decimal nhiptim{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string bung{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string cqsdngoai{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string xuongkhop{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tkphanxa{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tktruonglc{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string canls{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string tomtatba{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string cdtheodoi{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string mahsba{get;set;}

		/// <summary>
		/// Ten characters here, while manv is 20 characters in kbtqmat, lichtruc and nhomthuocbs
		/// and unbounded in mknhanvien.
		/// </summary>
		[Display(GroupName ="varchar (10)")]
		public string manv{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngayba{get;set;}

		[Display(GroupName ="varchar (2)")]
		public string thangkt{get;set;}

		[Display(GroupName ="varchar (4)")]
		public string namkt{get;set;}

	}


	[Category("current")]
	public class kehoach
	{
		public kehoach()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string sophieu{get;set;}

		/// <summary>
		/// A date column keeps only the calendar day, so a time part on the assigned DateTime has
		/// no place in it. ngaycap and ngaylap below are timestamp columns and keep the time.
		/// </summary>
		[Display(GroupName ="date")]
		public DateTime ngaydt{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string taikhoan{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string tenmay{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string khocp{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string ghichu{get;set;}

		/// <summary>
		/// numeric(1,0) holds one digit, -9 to 9. trangthai and xoa below use the same type.
		/// </summary>
		[Display(GroupName ="numeric(1,0)")]
		public decimal loai{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string madv{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string magt{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string thanhtoan{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string diadiem{get;set;}

		[Display(GroupName ="date")]
		public DateTime ngaygiao{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string chungtunhan{get;set;}

		[Display(GroupName ="date")]
		public DateTime ngaynhan{get;set;}

		[Display(GroupName ="varchar (2)")]
		public string thangkt{get;set;}

		[Display(GroupName ="varchar (4)")]
		public string namkt{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string dienthoai{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string fax{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal trangthai{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngaycap{get;set;}

		[Display(GroupName ="varchar (50)")]
		public string sohdcap{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string khodutru{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngaylap{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal xoa{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngayxoa{get;set;}

		/// <summary>
		/// tungay and denngay are timestamps here, while the nghiom properties with the same names
		/// are date columns.
		/// </summary>
		[Display(GroupName ="timestamp without time zone")]
		public DateTime tungay{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime denngay{get;set;}

	}


	[Category("current")]
	public class kqxetnghiem
	{
		public kqxetnghiem()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string sophieuyeucau{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string madichvu{get;set;}

		/// <summary>
		/// ketqua and chisobinhthuong are both varchar (255), so any numeric comparison between
		/// them has to parse the text first.
		/// </summary>
		[Display(GroupName ="varchar (255)")]
		public string ketqua{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string chisobinhthuong{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal batthuong{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngaychidinh{get;set;}

	}


	[Category("current")]
	public class lichhenkhamcb
	{
		public lichhenkhamcb()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string mabn{get;set;}

		[Display(GroupName ="varchar (4)")]
		public string namkham{get;set;}

		/// <summary>
		/// numeric(3,0) allows whole values up to 999, while namkham is kept as text of at most 4
		/// characters.
		/// </summary>
		[Display(GroupName ="numeric(3,0)")]
		public decimal kykham{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal xoa{get;set;}

	}


	[Category("current")]
	public class lichtruc
	{
		public lichtruc()
		{
		}


		[Display(GroupName ="numeric(32,0)")]
		public decimal id{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string madv{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string maphong{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string manv{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string holot{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string ten{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngaytruc{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal trangthai{get;set;}

		[Display(GroupName ="varchar (10)")]
		public string tenmay{get;set;}

		/// <summary>
		/// module is 50 characters here against 255 in monitor, so a value valid in one may not fit
		/// the other.
		/// </summary>
		[Display(GroupName ="varchar (50)")]
		public string module{get;set;}

	}


	[Category("current")]
	public class mahoack917
	{
		public mahoack917()
		{
		}


		/// <summary>
		/// mack allows 50 characters and tenck 500, with kho limited to 10.
		/// </summary>
		[Display(GroupName ="varchar (50)")]
		public string mack{get;set;}

		[Display(GroupName ="varchar (500)")]
		public string tenck{get;set;}

		[Display(GroupName ="varchar (10)")]
		public string kho{get;set;}

	}


	[Category("current")]
	public class mauxn
	{
		public mauxn()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string macls{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string mahh{get;set;}

		/// <summary>
		/// numeric(10,2) allows up to 99999999.99. nu_mau declares the same three properties with
		/// the same column types.
		/// </summary>
		[Display(GroupName ="numeric(10,2)")]
		public decimal somau{get;set;}

	}


	[Category("current")]
	public class mknhanvien
	{
		public mknhanvien()
		{
		}


		/// <summary>
		/// Both text properties in this class are varchar with no stated length.
		/// </summary>
		[Display(GroupName ="varchar")]
		public string manv{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngaychange{get;set;}

		[Display(GroupName ="varchar")]
		public string matkhau{get;set;}

	}


	[Category("current")]
	public class monitor
	{
		public monitor()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string maphong{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string hoten{get;set;}

		/// <summary>
		/// numeric(10,0) holds whole numbers only, up to ten digits.
		/// </summary>
		[Display(GroupName ="numeric(10,0)")]
		public decimal sott{get;set;}

		/// <summary>
		/// tuoi is text of up to 50 characters, not a number, so its type imposes no numeric range
		/// or arithmetic.
		/// </summary>
		[Display(GroupName ="varchar (50)")]
		public string tuoi{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string module{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string mabn{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string makb{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal uutien{get;set;}

		[Display(GroupName ="varchar (10)")]
		public string phankhu{get;set;}

		/// <summary>
		/// numeric(14,0) holds whole numbers of up to 14 digits, so any fractional part falls
		/// outside the declared scale.
		/// </summary>
		[Display(GroupName ="numeric(14,0)")]
		public decimal nguoibenhtra{get;set;}

		[Display(GroupName ="varchar")]
		public string idcobas{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngay{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal ban{get;set;}

	}


	[Category("current")]
	public class ngaylv
	{
		public ngaylv()
		{
		}


		/// <summary>
		/// A date column, so only the day of ngay fits its declared type.
		/// </summary>
		[Display(GroupName ="date")]
		public DateTime ngay{get;set;}

		/// <summary>
		/// The boolean column maps to bool, the only bool-typed property among these classes.
		/// </summary>
		[Display(GroupName ="boolean")]
		public bool dakhoa{get;set;}

		/// <summary>
		/// Text of at most 7 characters.
		/// </summary>
		[Display(GroupName ="varchar (7)")]
		public string thang{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal ngayle{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal ngaynghi{get;set;}

	}


	[Category("current")]
	public partial class nghiom
	{
		public nghiom()
		{
		}


		[Display(GroupName ="varchar (50)")]
		public string mabn{get;set;}

		[Display(GroupName ="varchar (50)")]
		public string makb{get;set;}

		[Display(GroupName ="varchar (50)")]
		public string quyen{get;set;}

		[Display(GroupName ="varchar (50)")]
		public string kyhieu{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngaylap{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal xoa{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngayxoa{get;set;}

		[Display(GroupName ="varchar (2)")]
		public string thangkt{get;set;}

		[Display(GroupName ="varchar (4)")]
		public string namkt{get;set;}

		[Display(GroupName ="varchar (10)")]
		public string sophieu{get;set;}

		[Display(GroupName ="varchar (500)")]
		public string noict{get;set;}

		[Display(GroupName ="varchar (500)")]
		public string lydo{get;set;}

		/// <summary>
		/// numeric(2,0) allows whole values up to 99.
		/// </summary>
		[Display(GroupName ="numeric(2,0)")]
		public decimal songay{get;set;}

		[Display(GroupName ="date")]
		public DateTime tungay{get;set;}

		[Display(GroupName ="date")]
		public DateTime denngay{get;set;}

		/// <summary>
		/// numeric(1,0) allows one digit, -9 to 9.
		/// </summary>
		[Display(GroupName ="numeric(1,0)")]
		public decimal namsinh{get;set;}

		[Display(GroupName ="varchar (1000)")]
		public string ghichu{get;set;}

		[Display(GroupName ="varchar (25)")]
		public string mathe{get;set;}

		[Display(GroupName ="varchar (500)")]
		public string tenmay{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string madv{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string hotencha{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string hotenme{get;set;}

	}


	[Category("current")]
	public class nhatkytk
	{
		public nhatkytk()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string mahh{get;set;}

		/// <summary>
		/// numeric(24,6) gives 18 digits before the point and 6 after, so giavat and giaxuat keep
		/// up to six decimal places.
		/// </summary>
		[Display(GroupName ="numeric(24,6)")]
		public decimal giavat{get;set;}

		[Display(GroupName ="numeric(24,6)")]
		public decimal giaxuat{get;set;}

		[Display(GroupName ="varchar (10)")]
		public string handung{get;set;}

		[Display(GroupName ="varchar (10)")]
		public string khocp{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string madv{get;set;}

		[Display(GroupName ="varchar (2)")]
		public string thangkt{get;set;}

		[Display(GroupName ="varchar (4)")]
		public string namkt{get;set;}

		[Display(GroupName ="timestamp without time zone")]
		public DateTime ngay{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string taikhoan{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string tenmay{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string noidung{get;set;}

		/// <summary>
		/// numeric(14,2) allows up to 999999999999.99 for both ton and tonthaydoi.
		/// </summary>
		[Display(GroupName ="numeric(14,2)")]
		public decimal ton{get;set;}

		[Display(GroupName ="numeric(14,2)")]
		public decimal tonthaydoi{get;set;}

	}


	[Category("current")]
	public class nhomdt
	{
		public nhomdt()
		{
		}


		/// <summary>
		/// Two characters here, while nhomthuocbs.manhom allows 20.
		/// </summary>
		[Display(GroupName ="varchar (2)")]
		public string manhom{get;set;}

		[Display(GroupName ="varchar (30)")]
		public string tennhom{get;set;}

		[Display(GroupName ="varchar (2)")]
		public string nhom{get;set;}

		[Display(GroupName ="varchar (5)")]
		public string chucai{get;set;}

		[Display(GroupName ="varchar (50)")]
		public string diengiai{get;set;}

	}


	[Category("current")]
	public class nhomthuocbs
	{
		public nhomthuocbs()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string manhom{get;set;}

		[Display(GroupName ="varchar (255)")]
		public string tennhom{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string manv{get;set;}

		[Display(GroupName ="numeric(6,0)")]
		public decimal stt{get;set;}

	}


	[Category("current")]
	public class nu_mau
	{
		public nu_mau()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string macls{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string mahh{get;set;}

		[Display(GroupName ="numeric(10,2)")]
		public decimal somau{get;set;}

	}


	[Category("current")]
	public class nu_quidoimau
	{
		public nu_quidoimau()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string mahh{get;set;}

		[Display(GroupName ="numeric(10,2)")]
		public decimal dungluong{get;set;}

		/// <summary>
		/// numeric(10,4) allows up to 999999.9999, two more decimal places than dungluong above.
		/// </summary>
		[Display(GroupName ="numeric(10,4)")]
		public decimal mausd{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string dvt{get;set;}

	}


	[Category("current")]
	public class ordinal
	{
		public ordinal()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string tenmayw{get;set;}

		[Display(GroupName ="varchar (10)")]
		public string phankhu{get;set;}

		[Display(GroupName ="date")]
		public DateTime ngaykcb{get;set;}

		/// <summary>
		/// so, tuso and denso are whole numbers up to 99999. Nothing in this class requires tuso to
		/// be at most denso, or so to fall between them.
		/// </summary>
		[Display(GroupName ="numeric(5,0)")]
		public decimal so{get;set;}

		[Display(GroupName ="numeric(5,0)")]
		public decimal tuso{get;set;}

		[Display(GroupName ="numeric(5,0)")]
		public decimal denso{get;set;}

	}


	[Category("current")]
	public class phieutainan
	{
		public phieutainan()
		{
		}


		[Display(GroupName ="varchar (20)")]
		public string mabn{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string makb{get;set;}

		[Display(GroupName ="varchar (20)")]
		public string maba{get;set;}

		/// <summary>
		/// This and the five numeric(1,0) properties after it each hold a single digit, -9 to 9.
		/// </summary>
		[Display(GroupName ="numeric(1,0)")]
		public decimal nghenghiep{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal diadiem{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal bophan{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal nguyennhan{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal dienbien{get;set;}

		[Display(GroupName ="numeric(1,0)")]
		public decimal xutri{get;set;}

		[Display(GroupName ="varchar (2)")]
		public string thangkt{get;set;}

		[Display(GroupName ="varchar (4)")]
		public string namkt{get;set;}

		/// <summary>
		/// A date column here, while ngaylap in kehoach and nghiom is a timestamp that keeps the
		/// time of day.
		/// </summary>
		[Display(GroupName ="date")]
		public DateTime ngaylap{get;set;}

	}


}
