/*
 * Aggregates stock movements for one item into a report row. Item and document fields are set
 * directly, while each lst_n_* and lst_x_* list holds nhapxuat rows for one category and a
 * matching *_sl getter totals their soluong. Derived getters combine those totals into an outgoing
 * quantity, a returned-in quantity and their difference, and price each one at giaban. Every
 * getter recomputes on read with nothing cached, so changing a list or giaban changes all
 * dependent totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosMed.Reports.ENhapXuat
{
    public class tonghopxuat
    {
        public tonghopxuat() { }

        //Thông tin hàng hóa
        public string mahh { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }
        public decimal giaban { get; set; }
        public string tenkho { get; set; }
        public string tennhom { get; set; }

        //Thông tin chung từ
        [Display(AutoGenerateField = true, Name = "Số HĐ")]
        public string sohd { get; set; }
        [Display(AutoGenerateField = true, Name = "Ngày")]
        public DateTime ngayhd { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã khách hàng")]
        public string makh { get; set; }
        [Display(AutoGenerateField = true, Name = "Diễn giải")]
        public string diengiai { get; set; }
        public string bc_loaixn { get; set; }
        public string bc_loaixn_diengiai { get; set; }
        /// <summary>
        /// thanhtien is a stored value. None of the computed amounts below read it; they multiply
        /// quantities by giaban instead.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Thành tiền")]
        public decimal thanhtien { get; set; }

        
        //===================
        //Nhập chứng từ
        //===================
        public List<nhapxuat> lst_n_chungtu { get; set; }
        /// <summary>
        /// Each lst_* list has no initializer and stays null until assigned. Every *_sl getter
        /// passes its list through newIfNull before Sum, and LINQ Sum over an empty sequence gives
        /// 0.
        /// </summary>
        public decimal n_chungtu_sl { get { return lst_n_chungtu.newIfNull().Sum(x => x.soluong); } }


        //===================
        //Nhập khoa phòng
        //===================
        public List<nhapxuat> lst_n_khoaphong { get; set; }
        /// <summary>
        /// khoaphong, khole, tutruc, tramxa, noibo and benhnhan have both an n_ and an x_ list.
        /// chungtu has only an n_ list; nhacungcap, huhong, khac, dacbiet and banle have only x_
        /// lists.
        /// </summary>
        public decimal n_khoaphong_sl { get { return lst_n_khoaphong.newIfNull().Sum(x => x.soluong); } }

        public List<nhapxuat> lst_x_khoaphong { get; set; }
        public decimal x_khoaphong_sl { get { return lst_x_khoaphong.newIfNull().Sum(x => x.soluong); } }

        //===================
        //Nhập kho lẻ
        //===================
        public List<nhapxuat> lst_n_khole { get; set; }
        public decimal n_khole_sl { get { return lst_n_khole.newIfNull().Sum(x => x.soluong); } }

        public List<nhapxuat> lst_x_khole { get; set; }
        public decimal x_khole_sl { get { return lst_x_khole.newIfNull().Sum(x => x.soluong); } }

        //===================
        //Nhập tủ trực
        //===================
        public List<nhapxuat> lst_n_tutruc { get; set; }
        public decimal n_tutruc_sl { get { return lst_n_tutruc.newIfNull().Sum(x => x.soluong); } }

        public List<nhapxuat> lst_x_tutruc { get; set; }
        public decimal x_tutruc_sl { get { return lst_x_tutruc.newIfNull().Sum(x => x.soluong); } }

        //===================
        //Nhập trạm xá
        //===================
        public List<nhapxuat> lst_n_tramxa { get; set; }
        public decimal n_tramxa_sl { get { return lst_n_tramxa.newIfNull().Sum(x => x.soluong); } }

        public List<nhapxuat> lst_x_tramxa { get; set; }
        public decimal x_tramxa_sl { get { return lst_x_tramxa.newIfNull().Sum(x => x.soluong); } }

        //===================
        //Nhập nội bộ
        //===================
        public List<nhapxuat> lst_n_noibo { get; set; }
        public decimal n_noibo_sl { get { return lst_n_noibo.newIfNull().Sum(x => x.soluong); } }

        public List<nhapxuat> lst_x_noibo { get; set; }
        public decimal x_noibo_sl { get { return lst_x_noibo.newIfNull().Sum(x => x.soluong); } }


        //===================
        //Nhập nhà cung cấp
        //===================
        public List<nhapxuat> lst_x_nhacungcap { get; set; }
        public decimal x_nhacungcap_sl { get { return lst_x_nhacungcap.newIfNull().Sum(x => x.soluong); } }

        //===================
        //Nhập Hủ hỏng
        //===================
        public List<nhapxuat> lst_x_huhong { get; set; }
        public decimal x_huhong_sl { get { return lst_x_huhong.newIfNull().Sum(x => x.soluong); } }

        //===================
        //Nhập Khác
        //===================
        public List<nhapxuat> lst_x_khac { get; set; }
        /// <summary>
        /// x_khac_sl reaches x_tongcong_sl only through x_dacbiet_sl below.
        /// </summary>
        public decimal x_khac_sl { get { return lst_x_khac.newIfNull().Sum(x => x.soluong); } }

        public List<nhapxuat> lst_x_dacbiet { get; set; }
        /// <summary>
        /// Adds x_khac_sl to this list's own total, so 4 special units plus 1 other unit give 5.
        /// x_tongcong_sl lists x_dacbiet_sl but not x_khac_sl, so adding x_khac_sl there as well
        /// would count those rows twice.
        /// </summary>
        public decimal x_dacbiet_sl { get { return lst_x_dacbiet.newIfNull().Sum(x => x.soluong) + x_khac_sl; } }

        //===================
        //Nhập bệnh nhân
        //===================
        public List<nhapxuat> lst_n_benhnhan { get; set; }
        public decimal n_benhnhan_sl { get { return lst_n_benhnhan.newIfNull().Sum(x => x.soluong); } }

        public List<nhapxuat> lst_x_benhnhan { get; set; }
        public decimal x_benhnhan_sl { get { return lst_x_benhnhan.newIfNull().Sum(x => x.soluong); } }

        //===================
        //Nhập bán lẻ
        //===================
        public List<nhapxuat> lst_x_banle { get; set; }
        public decimal x_banle_sl { get { return lst_x_banle.newIfNull().Sum(x => x.soluong); } }

        /// <summary>
        /// Outgoing quantity taken over the ten x_ category totals through toSUMDecimal.
        /// </summary>
        public decimal x_tongcong_sl { get { return new decimal[] { x_khoaphong_sl, x_khole_sl, x_tutruc_sl, x_tramxa_sl, x_noibo_sl, x_nhacungcap_sl, x_huhong_sl, x_dacbiet_sl
                                                                    , x_benhnhan_sl, x_banle_sl }.toSUMDecimal(); } }
        /// <summary>
        /// Prices the outgoing quantity at this row's giaban; 15 units at 2 give 30.
        /// </summary>
        public decimal x_tongcong_tt { get { return x_tongcong_sl * giaban; } }

        /// <summary>
        /// Returned-in quantity from five n_ categories. n_chungtu_sl and n_khole_sl are not part
        /// of it, so neither feeds any derived total here.
        /// </summary>
        public decimal n_nhaptra_sl { get { return new decimal[] { n_khoaphong_sl, n_tutruc_sl, n_tramxa_sl, n_noibo_sl, n_benhnhan_sl }.toSUMDecimal(); } }
        public decimal n_nhaptra_tt { get { return n_nhaptra_sl * giaban; } }


        /// <summary>
        /// Net outgoing quantity: 15 out with 3 returned gives 12, and at giaban 2 x_thucxuat_tt is
        /// 24. The result goes negative when returns exceed outgoing.
        /// </summary>
        public decimal x_thucxuat_sl { get { return x_tongcong_sl - n_nhaptra_sl; } }
        public decimal x_thucxuat_tt { get { return x_thucxuat_sl * giaban; } }
    }
}
