/*
 * Holds one row of four columns: a string, two whole-number decimals of up to 20 digits, and
 * features as a byte array mapped from a bytea column.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// features starts null, and nothing in the class bounds its length. fingerindex and indexvalue
    /// start at 0.
    /// </summary>
    [Category("current")]
    public class dmfinger
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        /* 
                        numeric(20,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(20,0)")]
        public decimal fingerindex { get; set; }
        /* 
                        numeric(20,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(20,0)")]
        public decimal indexvalue { get; set; }
        /* 
                        bytea */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "bytea")]
        public byte[] features { get; set; }
    }
}
