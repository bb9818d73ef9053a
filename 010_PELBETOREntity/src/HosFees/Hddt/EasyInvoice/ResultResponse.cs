using System.Collections.Generic;

namespace PELBETOR.Entity.HosFees.Hddt.EasyInvoice
{
    /// <summary>
    /// Kết quả trả về của EasyInvoice: Status, Message và dữ liệu hóa đơn.
    /// </summary>
    public class ResultResponse
    {
        public int Status { get; set; }
        public string Message { get; set; }
        public ResponseData Data { get; set; }
    }

    public class ResponseData
    {
        public List<Invoice> Invoices { get; set; }
    }

    public class Invoice
    {
        public string LookupCode { get; set; }
    }
}
