namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    /// <summary>
    /// Gateway answer of api/egw/NhanThongTinCSKCB (the facility's registration). Only the result code is read.
    /// </summary>
    public class KQNhanThongTinCSKCB
    {
        public string maKetQua { get; set; }
    }
}
