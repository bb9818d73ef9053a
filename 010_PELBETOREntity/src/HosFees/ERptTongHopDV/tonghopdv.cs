/*
 * A flat report row of text keys and decimal amounts with no logic of its own. Every field,
 * including the totals sltong, tong and vontong, holds only what a caller assigns, so nothing here
 * keeps the totals in step with the per-column amounts. Unset decimals read as 0 and unset strings
 * as null.
 */
using PELBETOR.Common;
namespace PELBETOR.Entity.HosFees.ERptTongHopDV
{
    public class tonghopdv
    {
        public tonghopdv()
        {
        }
        public decimal stt { get; set; }
        public string maloai { get; set; }
        public string tenloai { get; set; }
        public string kho { get; set; }
        public decimal thuphi { get; set; }
        public decimal bhyt { get; set; }
        public decimal ksk { get; set; }
        public decimal slthuphi { get; set; }
        public decimal slbhyt { get; set; }
        public decimal sltreem { get; set; }
        public decimal treem { get; set; }
        public decimal slksk { get; set; }
        public decimal slkhac { get; set; }
        public decimal khac { get; set; }
        public string macls { get; set; }
        public string tencls { get; set; }
        public decimal sltong { get; set; }
        public decimal tong { get; set; }
        public decimal vonthuphi { get; set; }
        public decimal vonbhyt { get; set; }
        public decimal vontreem { get; set; }
        public decimal vonksk { get; set; }
        public decimal vontong { get; set; }
        public string diengiai { get; set; }
        public string tendv { get; set; }
        /// <summary>
        /// In C#, group is only a keyword inside query expressions, so it works as a property name
        /// here without escaping.
        /// </summary>
        public string group { get; set; }
        public string khocls { get; set; }
    }
}
