/*
 * Data-only record keyed by a 20-character mats code; it adds descriptive texts, an image, two
 * timestamps, amounts and a tax rate. Each Display GroupName carries the SQL column type as text,
 * and the class does no checking or conversion.
 */
namespace PELBETOR.Entity.equip
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("equip")]
    public class dmtaisankh
    {
        #region Constructors

        public dmtaisankh()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string mats { get; set; }

        /// <summary>
        /// bytea maps to a byte array; the property starts as null, and nothing here limits its
        /// size.
        /// </summary>
        [Display(GroupName = "bytea")]
        public byte[] hinhanh { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string dienthe { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string congsuat { get; set; }


        [Display(GroupName = "varchar (50)")]
        public string sohd { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string kyhieu { get; set; }


        /// <summary>
        /// ngayhd and ngaylap are non-nullable DateTime, so a new instance reads DateTime.MinValue
        /// until they are set.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayhd { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaylap { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string model { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string soseri { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string dieukienbh { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string phukien { get; set; }


        [Display(GroupName = "varchar")]
        public string hdsd { get; set; }


        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }


        [Display(GroupName = "varchar (255)")]
        public string tenmay { get; set; }


        /// <summary>
        /// numeric(24,1) keeps one decimal place, so thanhtien and tienvat store values such as
        /// 1234.5 but not 1234.56.
        /// </summary>
        [Display(GroupName = "numeric(24,1)")]
        public decimal thanhtien { get; set; }


        [Display(GroupName = "numeric(24,1)")]
        public decimal tienvat { get; set; }


        /// <summary>
        /// numeric(5,1) allows at most 9999.9 in magnitude.
        /// </summary>
        [Display(GroupName = "numeric(5,1)")]
        public decimal vat { get; set; }


        /// <summary>
        /// numeric(3,0) holds whole numbers up to 999, while tgsd as numeric(9,2) allows up to
        /// 9,999,999.99.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal loaitgsd { get; set; }


        [Display(GroupName = "numeric(9,2)")]
        public decimal tgsd { get; set; }


        [Display(GroupName = "varchar (10)")]
        public string malt { get; set; }


        [Display(GroupName = "varchar (10)")]
        public string manguon { get; set; }
        #endregion Properties
    }
}
