/*
 * Carries one record of text fields, a decimal tuoi and a bool capcuu, with no logic; EXetnghiem
 * holds one of these in its Benhnhan property.
 */
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;
namespace PELBETOR.Entity.HosLabor
{
    public class EBenhnhan
    {
        public EBenhnhan() { }

        public string hotenbn { get; set; }

        public decimal tuoi { get; set; }

        public string dvtuoi { get; set; }

        public string gioitinh { get; set; }

        public string diachi { get; set; }

        public string madv { get; set; }

        public string tendv { get; set; }

        public string buong { get; set; }

        public string giuong { get; set; }

        /// <summary>
        /// capcuu stays false when nothing sets it.
        /// </summary>
        public bool capcuu { get; set; }

        public string mathe { get; set; }
    }
}
