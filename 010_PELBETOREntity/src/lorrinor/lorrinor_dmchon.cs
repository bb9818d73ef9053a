/*
 * Holds one selectable entry: a two-character id, its name, a usage flag, a group number with its
 * name repeated on each row, a code, a grouping string and a one-character marker.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    [Category("lorrinor")]
    public partial class lorrinor_dmchon
    {
        public lorrinor_dmchon() { }
        
        public long? oid { get; set; }
        
        [Display(GroupName = "varchar (2)")]
        public string id { get; set; }

        
        [Display(GroupName = "varchar (255)")]
        public string ten { get; set; }

        
        /// <summary>
        /// numeric(1,0) nullable: -9 to 9, or null when unset.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? sudung { get; set; }

        
        /// <summary>
        /// numeric(2,0) holds -99 to 99; tenloai travels with it on every row and is not looked up
        /// here.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal? loai { get; set; }

        
        [Display(GroupName = "varchar (500)")]
        public string tenloai { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string ma { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string phannhom { get; set; }

        /// <summary>
        /// One character at most by its column type.
        /// </summary>
        [Display(GroupName = "varchar (1)")]
        public string macdinh { get; set; }
    }
}
