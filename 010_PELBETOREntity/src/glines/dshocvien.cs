/*
 * Holds three 20-character codes whose names match the key properties manv, madg and macdt in
 * dmnhanvien, dmdanhgia and pschidaotuyen.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dshocvien
    {
        public dshocvien() { }
        
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string madg { get; set; }

        
        [Display(GroupName = "varchar (20)")]
        public string macdt { get; set; }
    }
}
