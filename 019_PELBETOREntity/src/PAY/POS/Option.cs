using System.Collections.Generic;

namespace PELBETOR.Entity.PAY.POS
{
    /// <summary>
    /// Cài đặt POS thanh toán
    /// </summary>
    public class Option
    {
        /// <summary>
        /// Danh sách POS thanh toán
        /// </summary>
        public List<PosAddress> PosAddresses { get; set; } = new List<PosAddress>();
        /// <summary>
        /// Đường dẫn gọi ECR Thanh toán
        /// </summary>
        public string SaleUrlPath { get; set; } = "/ecr?rqt=Request:{{soct}}{{soid}}|UserName:{{taikhoanlv}}&cmd=sale|{{amount}}|1|2|3|4|5";

        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Option()
        {
            // Starts with no terminals configured.
            PosAddresses = new List<PosAddress>();
            // The default template uses double-brace placeholders for the document number, user
            // and amount, which are replaced before the path is sent.
            SaleUrlPath = "/ecr?rqt=Request:{{soct}}{{soid}}|UserName:{{taikhoanlv}}&cmd=sale|{{amount}}|1|2|3|4|5";
        }
    }
}
