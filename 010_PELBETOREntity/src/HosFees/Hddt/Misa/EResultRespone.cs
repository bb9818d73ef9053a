namespace PELBETOR.Entity.HosFees.Hddt.Misa
{
    /// <summary>
    /// Kết quả API hóa đơn MISA: Success và dữ liệu (token, ...).
    /// </summary>
    public class EResultRespone
    {
        public bool Success { get; set; }
        public object Data { get; set; }
    }
}
