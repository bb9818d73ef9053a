/*
 * Gathers one record of request and result data as settable properties with no logic: codes,
 * diagnosis text, several dates, counts, flags and free text. It also holds an EBenhnhan in
 * Benhnhan and an ENhanvien in Nhanvien. Many members resemble those of the other classes in this
 * namespace but differ in name or type, so data is moved between them member by member rather than
 * by matching names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;
namespace PELBETOR.Entity.HosLabor
{
    public class EXetnghiem
    {
        public EXetnghiem() { }

        public string mabn { get; set; }

        public string makb { get; set; }
        
        public string maba { get; set; }

        public int noitru { get; set; }

        public string macls { get; set; }

        public string tencls { get; set; }

        public DateTime ngaykcb { get; set; }

        public string maicd { get; set; }
        
        public string kqcdoan { get; set; }

        public string maicdp { get; set; }

        public string kqcdoanp { get; set; }
                
        public string duoclaytu { get; set; }

        public string dungdichcodinh { get; set; }
        
        public DateTime ngaycodinh { get; set; }

        public string tomtat { get; set; }

        public string quatrinhdieutri { get; set; }

        public string nhanxetdaithelaysinhthiet { get; set; }

        public string ketqualantruoc { get; set; }

        public string chandoanlamsang { get; set; }

        public string manvchidinh { get; set; }

        /// <summary>
        /// manvphanbenhpham differs by one letter from manvphabenhpham in EKQSinhThiet and
        /// ENhanvien, so a name-based mapper will not link them.
        /// </summary>
        public string manvphanbenhpham { get; set; }

        public DateTime ngaypha { get; set; }

        /// <summary>
        /// somanh is an int here but a decimal in EKQSinhThiet; int converts to decimal implicitly,
        /// while decimal to int needs a cast that drops the fraction, so 2.7 becomes 2.
        /// </summary>
        public int somanh { get; set; }

        public string phuongphapnhuom { get; set; }

        public DateTime ngaytieuban { get; set; }

        public string manvtieuban { get; set; }

        public string nhanxetdaithe { get; set; }

        public string nhanxetvithe { get; set; }

        public string chandoangiaiphaubenh { get; set; }

        public string phuhopcls { get; set; }

        public DateTime ngaytra { get; set; }

        public DateTime ngaydoc { get; set; }

        public string manvtraketqua { get; set; }

        public string thangkt { get; set; }

        public string namkt { get; set; }

        public string soluutru { get; set; }

        public string yeucau { get; set; }

        public string ketqua { get; set; }
        
        public string madv { get; set; }

        public string mamay { get; set; }

        public string tenmay { get; set; }

        public string ghichu { get; set; }
        
        public string api { get; set; }

        public string manv_nguoithuchien { get; set; }

        public string maicd_giaiphau { get; set; }
        public string kqcdoan_giaiphau { get; set; }


        // cổ tử cung sing tkb
        public string maicd_ctc_lan1 { get; set; }

        /// <summary>
        /// The lan1 to lan3 slots come in parallel sets (maicd_ctc_, kqcdoan_ctc_,
        /// cdoan_tebaohoc_), and the class does nothing to tie a slot in one set to the same slot
        /// in another.
        /// </summary>
        public string maicd_ctc_lan2 { get; set; }

        public string maicd_ctc_lan3 { get; set; }

        public string kqcdoan_ctc_lan1 { get; set; }

        public string kqcdoan_ctc_lan2 { get; set; }

        public string kqcdoan_ctc_lan3 { get; set; }

        public decimal sotebao { get; set; }
        
        public string para { get; set; }

        /// <summary>
        /// amdao, congoai and cotrong are independent bools, as are the thai_ and dtnoitietto_
        /// flags below, so more than one in a group can be true.
        /// </summary>
        public bool amdao { get; set; }

        public bool congoai { get; set; }
        public bool cotrong { get; set; }

        public DateTime ngaykinhchot { get; set; }

        public bool thai_co { get; set; }
        public bool thai_khong { get; set; }
        public bool thai_khongro { get; set; }

        public bool dtnoitietto_co { get; set; }
        public bool dtnoitietto_khong { get; set; }

        public string cdoan_cotucung { get; set; }

        public string cdoan_giaiphau { get; set; }

        public string cdoan_tebaohoc_lan1 { get; set; }
        public string cdoan_tebaohoc_lan2 { get; set; }
        public string cdoan_tebaohoc_lan3 { get; set; }
        public bool capcuu { get; set; }
        public DateTime ngayguichatthu { get; set; }
        public DateTime ngaynhanchatthu { get; set; }

        /// <summary>
        /// Benhnhan and Nhanvien are not created by the constructor and stay null until assigned,
        /// so reading their members first throws.
        /// </summary>
        public EBenhnhan Benhnhan { get; set; }

        public ENhanvien Nhanvien { get; set; }


    }
}
