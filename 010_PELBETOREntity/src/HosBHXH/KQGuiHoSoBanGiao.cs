/*
 * Carries two strings, maKetQua and maGiaoDich, which the constructor copies from its
 * underscore-prefixed arguments; both keep public setters.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public class KQGuiHoSoBanGiao
    {
        public KQGuiHoSoBanGiao(string _maKetQua, string _maGiaoDich)
        {
            maKetQua = _maKetQua;
            maGiaoDich = _maGiaoDich;
        }
        public string maKetQua { get; set; }
        public string maGiaoDich { get; set; }
    }
}
