/*
 * Holds report-wide lookup data as static state that every caller shares: code lists, staff and
 * unit dictionaries, and the doanhthu_ekippt list with two lazily built indexes over it. Both
 * indexes are built from lstEkippt on first read and then cached. So lstEkippt must be assigned
 * before either index is read, and assigning null to an index makes the next read rebuild it from
 * the current list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Entity.current;

namespace PELBETOR.Entity.HosFees.Reports.DoanhThuDKTPCT
{
    public static class ClsInitDoanhThu
    {
        #region PROPERTY
        public static List<string> lstMaCLS_ThucHienTaiKhoa_NoiTieuHoa { get; set; }
        public static List<string> lstMaCLS_ThucHienTaiKhoa_TaiMuiHong { get; set; }

        public static List<doanhthu_ekippt> lstEkippt { get; set; }
        static Dictionary<string, doanhthu_ekippt> m_dicEkippt;
        public static Dictionary<string, doanhthu_ekippt> dicEkippt
        {
            get
            {
                // ToDictionary throws if two entries share an Id, so Id must be unique across
                // lstEkippt.
                if (m_dicEkippt.IsNull())
                {
                    m_dicEkippt = new Dictionary<string, doanhthu_ekippt>();
                    m_dicEkippt = lstEkippt.ToDictionary(x => x.Id, x => x);
                }
                return m_dicEkippt;
            }
            set { m_dicEkippt = value; }
        }
        static Dictionary<string, doanhthu_ekippt> m_dicEkippt_IDChiDinh;
        public static Dictionary<string, doanhthu_ekippt> dicEkippt_IDChiDinh
        {
            get
            {
                if (m_dicEkippt_IDChiDinh.IsNull())
                {
                    m_dicEkippt_IDChiDinh = new Dictionary<string, doanhthu_ekippt>();
                    // Entries with an empty IDChiDinh are dropped, and duplicates collapse to the
                    // first one in list order; for example, two entries that both have IDChiDinh
                    // "A" keep only the earlier one.
                    m_dicEkippt_IDChiDinh = lstEkippt.Where(x => x.IDChiDinh.IsNotEmpty())
                        .GroupBy(x => x.IDChiDinh)
                        .ToDictionary(grp => grp.Key, grp => grp.ToList().First());
                }
                return m_dicEkippt_IDChiDinh;
            }
            set { m_dicEkippt_IDChiDinh = value; }
        }
        public static Dictionary<string, dmnhanvien> dicdmnhanvien { get; set; }
        public static Dictionary<string,dmdonvi> dicdmdonvi { get; set; }
        #endregion PROPERTY

        #region INITIALIZATION
        public static List<deandichvu> lstDeAnDichVu_ThucHienTaiKhoaChiDinh { get; set; }
        #endregion INITIALIZATION
    }
}
