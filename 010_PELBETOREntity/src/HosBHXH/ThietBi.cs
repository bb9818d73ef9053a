/*
 * Holds a pair of strings, serial and mieuTa, with no constructor or checks.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public class ThietBi
    {
        public string serial { get; set; }
        public string mieuTa { get; set; }
    }
}
