/*
 * Holds codes manv, matd and macdt, whose names match properties in dmnhanvien and pschidaotuyen,
 * plus a small number.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dsnhanvien
    {
        public dsnhanvien() { }
        
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string matd { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string macdt { get; set; }

        
        /// <summary>
        /// numeric(2,0) holds whole numbers from -99 to 99; unset reads 0.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal hoidong { get; set; }
    }
}
