/*
 * Holds a card lookup result: a result code, the card data as returned, replacement card values,
 * visit and check histories, and the web message. ApiTheBHYTOnHis2018 compares hoTen, ngaySinh,
 * gioiTinh, maDKBD, gtTheTu, gtTheDen and diaChi from here against its local values.
 */
using PELBETOR.Common;
using System.Collections.Generic;
namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class KQNhanLichSuKCB2018
    {
        public KQNhanLichSuKCB2018()
        {

        }

        public string maKetQua { get; set; }
        /// <summary>
        /// Computed on every read by looking maKetQua up in DefineString.dicmaKetQua. It supplies
        /// the error text when the code is not "000".
        /// </summary>
        public string maKetQua_dg
        {
            get
            {
                return DefineString.dicmaKetQua.OfPairValue(this.maKetQua);
            }
        } 
        public string ghichu { get; set; }
        public string maThe { get; set; } 
        public string hoTen { get; set; }
        public string ngaySinh { get; set; }
        public string gioiTinh { get; set; }
        public string diaChi { get; set; }
        public string maDKBD { get; set; }
        public string cqBHXH { get; set; }
        public string gtTheTu { get; set; }
        public string gtTheDen { get; set; }
        public string maKV { get; set; }
        public string ngayDu5Nam { get; set; }
        public string maSoBHXH { get; set; }
        public string maTheCu { get; set; }
        public string maTheMoi { get; set; }
        public string gtTheTuMoi { get; set; }
        public string gtTheDenMoi { get; set; }
        public List<LichSuKCB2018> dsLichSuKCB2018 { get; set; }
        public List<LichSuKT2018> dsLichSuKT2018 { get; set; }
        /// <summary>
        /// ApiTheBHYTOnHis2018 reads message_custome from this whenever it receives a non-null
        /// result.
        /// </summary>
        public MessageOnWeb MessageOnWeb { get; set; }
        public string maDKBDMoi { get; set; }
        public string tenDKBDMoi { get; set; }
    }
}
