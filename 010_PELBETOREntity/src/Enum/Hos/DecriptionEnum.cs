/*
 * Builds, on first read, a static lookup from each v_LoaiBC report-type value to its display
 * label, caches it in m_dicDGLoaiBC and returns that same Dictionary instance on every later read.
 */
using System.Collections.Generic;
using PELBETOR.Common;
namespace PELBETOR.Entity.Enum.Hos
{
    public static class DecriptionEnum
    {
        #region Mô tả Dropdown Giá trị Enum v_LoaiBC
        private static Dictionary<v_LoaiBC, string> m_dicDGLoaiBC;
        /// <summary>
        /// Danh sách giá trị lọc V_Loaibc <b>v_LoaiBC</b>
        /// </summary>
        public static Dictionary<v_LoaiBC, string> dicDGLoaiBC
        {
            get
            {
                // The dictionary is filled only while the cache is null, so these Add calls run
                // once; Add throws on a duplicate key, so each enum value may appear just once in
                // this list.
                if (m_dicDGLoaiBC == null)
                {
                    m_dicDGLoaiBC = new Dictionary<v_LoaiBC, string>();
                    m_dicDGLoaiBC.Add(v_LoaiBC.Thang, "BC Tháng");
                    m_dicDGLoaiBC.Add(v_LoaiBC.ThangTheoGio, "BC Tháng theo giờ");
                    m_dicDGLoaiBC.Add(v_LoaiBC.QuiI, "BC Quí I");
                    m_dicDGLoaiBC.Add(v_LoaiBC.QuiII, "BC Quí II");
                    m_dicDGLoaiBC.Add(v_LoaiBC.QuiIII, "BC Quí III");
                    m_dicDGLoaiBC.Add(v_LoaiBC.QuiIV, "BC Quí IV");
                    m_dicDGLoaiBC.Add(v_LoaiBC.SauThangDau, "BC 6 tháng đầu năm");
                    m_dicDGLoaiBC.Add(v_LoaiBC.SauThangCuoi, "BC 6 tháng cuối năm");
                    m_dicDGLoaiBC.Add(v_LoaiBC.ChinThang, "BC 9 tháng");
                    m_dicDGLoaiBC.Add(v_LoaiBC.Nam, "BC Năm");
                    m_dicDGLoaiBC.Add(v_LoaiBC.KhoangThoiGian, "BC Khoảng thời gian");
                    m_dicDGLoaiBC.Add(v_LoaiBC.KhoangThoiGianTheoGio, "BC Khoảng thời gian theo giờ");


                }
                // Callers receive the shared cached instance, so a change one caller makes to it
                // is seen by every later reader.
                return m_dicDGLoaiBC;
            }
        }

        #endregion
    }
}
