/*
 * Plain holder of three string properties, with no behaviour.
 */
namespace PELBETOR.Adapter.DataTransferLib
{
    public class ket_qua
    {
        public string ma_ket_qua { get; set; }
        public string ngay { get; set; }
        public string ds_loi { get; set; }
    }
}
