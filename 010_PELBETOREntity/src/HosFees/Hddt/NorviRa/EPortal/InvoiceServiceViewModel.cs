/*
 * Holds a fee code with its amount, and a tax-rate label defaulting to "0%" with its tax and base
 * amounts.
 */
namespace PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal
{
    public class fees
    {
        public string feeCode { get; set; } = "";
        public decimal feeAmount { get; set; }
        
    }
    public class taxTypes
    {
        public string tax { get; set; } = "0%";
        public decimal taxAmount { get; set; }
        public decimal amount { get; set; }
    }

}
