/*
 * Pairs a string result code with the string fileBase64String; no decoding happens in this type.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public class KQNhanKQGDHoSo
    {
        public string maKetQua { get; set; }
        public string fileBase64String { get; set; }

    }
}
