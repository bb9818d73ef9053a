/*
 * Plain record for one check-history entry, held in KQNhanLichSuKCB2018.dsLichSuKT2018; every
 * field stays an unparsed string.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class LichSuKT2018
    {
        public LichSuKT2018()
        {

        }

        public string userKT { get; set; } 
        public string thoiGianKT { get; set; } 
        public string thongBao { get; set; } 
        public string maLoi { get; set; }
    }
}
