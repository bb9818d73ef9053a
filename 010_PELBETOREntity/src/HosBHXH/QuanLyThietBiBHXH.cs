/*
 * Holds one record of device and contact fields, all strings except an integer Id. The constructor
 * presets seven fields to fixed strings, so a new instance is never blank in those fields;
 * Hangsanxuat, Loaimay, Mieuta, DiaChi and MieuTaManHinh stay null until set.
 */
namespace PELBETOR.Entity.HosBHXH
{
	public class QuanLyThietBiBHXH
	{
		/// <summary>
		/// Any value the caller assigns after construction replaces these presets; code that leaves
		/// a field untouched keeps the fixed string.
		/// </summary>
		public QuanLyThietBiBHXH()
		{
			Hoten= "Ho Ten34";
			Chucdanh ="Chuc danh34 ";
			Phongban="Phong ban34";
			Sodienthoai="0987654321";
			MaCosokcb="34001";
            Serial = "s1";
            SerialManHinh = "s2";
        }
		/// <summary>
		/// Not set in the constructor, so it reads 0 until assigned.
		/// </summary>
		public int Id { get; set; }

        public string Serial { get; set; }

        public string Hangsanxuat { get; set; }

        public string Loaimay { get; set; }

        public string Mieuta { get; set; }

        public string MaCosokcb { get; set; }
        public string Hoten { get; set; }
        public string Chucdanh { get; set; }
        public string Phongban { get; set; }
        public string Sodienthoai { get; set; }
        public string DiaChi { get; set; }
        public string SerialManHinh { get; set; }
        public string MieuTaManHinh { get; set; }
    }
}
