/*
 * Declares two flat record types that share a first block of fields: oid, mabn, hotenbn, gioitinh,
 * ngaysinh, mathe, the three dates, soluong, giabh, thanhtien, loaikcb, thangkt and namkt.
 * EMau1920 adds item fields such as mahh, hamluong and sodk plus grouping fields. EMau21 adds
 * macls, tencls and a block of dm_-prefixed fields. Other code fills them. Besides two read-only
 * strings built from gioitinh and ngaysinh, neither class computes or checks anything.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.HosAdmin
{
    public class EMau1920
    {
        public EMau1920()
        {
        }

        public long oid { get; set; }
        public string mabn { get; set; }
        public string soid { get; set; }
        public string hotenbn { get; set; }
        public decimal gioitinh { get; set; }
        /// <summary>
        /// Gives "Nữ" only when gioitinh equals 0 and "Nam" for any other value: 1 and 2 both give
        /// "Nam", and an unset field, being 0, gives "Nữ".
        /// </summary>
        public string gioitinhbn
        {
            get
            {
                return gioitinh == 0 ? "Nữ" : "Nam";
            }
        }

        public DateTime ngaysinh { get; set; }
        /// <summary>
        /// Formats ngaysinh with the pattern "yyyy" through toStringChuan on every read; ngaysinh
        /// is not nullable, so an unset date is DateTime.MinValue and is formatted all the same.
        /// </summary>
        public string namsinh
        {
            get
            {
                return ngaysinh.toStringChuan("yyyy");
            }
        }



        public string mathe { get; set; }
        public string mabvdk { get; set; }
        public string maicd { get; set; }
        public string maicdp { get; set; }
        public string kqcdoan { get; set; }
        public string kqcdoanp { get; set; }
        public string manv { get; set; }
        public string hotennv { get; set; }
        /// <summary>
        /// These DateTime fields cannot be null; an unset one holds DateTime.MinValue, not an empty
        /// value.
        /// </summary>
        public DateTime ngayvv { get; set; }
        public DateTime ngayrv { get; set; }
        public DateTime ngaycd { get; set; }
        public decimal soluong { get; set; }
        public decimal giabh { get; set; }
        /// <summary>
        /// Stored as given; nothing here derives it from soluong and giabh.
        /// </summary>
        public decimal thanhtien { get; set; }

        public string mahh { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }
        public string hamluong { get; set; }
        public string ma_khoa { get; set; }
        public string sodk { get; set; }


        //Danh mục
        public string mahh_byt { get; set; }
        public string madd { get; set; }
        public string stt_thau { get; set; }
        public string quyet_dinh { get; set; }
        public string cong_bo { get; set; }
        public string loai_thau { get; set; }

        public string nhom_thau { get; set; }
        public string ma_nhom_vtyt_917 { get; set; }
        public string ten_nhom_vtyt_917 { get; set; }

        //phu luc
        public string ma_hieu { get; set; }
        public string ghichu { get; set; }
        public string nam_thau { get; set; }

        public string kho { get; set; }
        public string khoql { get; set; }
        public string manhom { get; set; }
        public string manpp { get; set; }
        public string nhasx { get; set; }
        public string nuocsx { get; set; }
        public string loaikcb { get; set; }

        /// <summary>
        /// Kept as strings, so any padding or format comes from whoever fills them.
        /// </summary>
        public string thangkt { get; set; }
        public string namkt { get; set; }

    }
    public class EMau21
    {
        public EMau21()
        {
        }

        public long oid { get; set; }
        public string mabn { get; set; }
        public string soid { get; set; }
        public string hotenbn { get; set; }
        public decimal gioitinh { get; set; }
        /// <summary>
        /// Same rule as in EMau1920: 0 gives "Nữ", every other value gives "Nam".
        /// </summary>
        public string gioitinhbn
        {
            get
            {
                return gioitinh == 0 ? "Nữ" : "Nam";
            }
        }

        public DateTime ngaysinh { get; set; }
        /// <summary>
        /// Same "yyyy" formatting of a non-nullable ngaysinh as in EMau1920.
        /// </summary>
        public string namsinh
        {
            get
            {
                return ngaysinh.toStringChuan("yyyy");
            }
        }



        public string mathe { get; set; }
        public string mabvdk { get; set; }
        public string maicd { get; set; }
        public string kqcdoan { get; set; }
        public string manv { get; set; }
        public string hotennv { get; set; }
        public DateTime ngayvv { get; set; }
        public DateTime ngayrv { get; set; }
        public DateTime ngaycd { get; set; }
        public decimal soluong { get; set; }
        public decimal giabh { get; set; }
        public decimal thanhtien { get; set; }

        public string macls { get; set; }
        public string tencls { get; set; }
        public string loaikcb { get; set; }


        /// <summary>
        /// Three separate price decimals; none is picked or combined here, so the caller chooses
        /// which to use.
        /// </summary>
        public decimal dm_giabh { get; set; }
        public decimal dm_giabh03 { get; set; }
        public decimal dm_giabh07 { get; set; }
        public string dm_maloai { get; set; }
        public string dm_tenloai { get; set; }
        public string dm_kho { get; set; }
        public string dm_tenkho { get; set; }
        public string dm_macls_byt { get; set; }
        public string dm_stt_byt { get; set; }

        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
