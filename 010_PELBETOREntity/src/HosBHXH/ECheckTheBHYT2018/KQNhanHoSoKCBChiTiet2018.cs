/*
 * Pairs a result code with the detailed treatment record returned.
 */
namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class KQNhanHoSoKCBChiTiet2018
    {

        public string maKetQua { get; set; }
        public HoSoKCBChiTiet2018 hoSoKCB { get; set; } 
    }
}
