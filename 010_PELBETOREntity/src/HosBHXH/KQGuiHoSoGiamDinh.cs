namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// Gateway answer of api/egw/guiHoSoGiamDinh[4210]: "200" with the transaction code when the dossier is taken.
    /// </summary>
    public class KQGuiHoSoGiamDinh
    {
        public string maKetQua { get; set; }
        public string maGiaoDich { get; set; }
    }
}
