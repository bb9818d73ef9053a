/*
 * Holds one record as plain settable properties with no behavior. It mixes long free-text fields
 * (varchar (1000) and varchar (255)) with small whole-number codes typed numeric(1,0) and
 * numeric(3,0), and ends with the ngayba timestamp and the text pair thangkt and namkt. Nothing in
 * the class relates one property to another, so each value is stored as given.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class tongketba
    {
        public tongketba()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }

        /// <summary>
        /// mahsba is the shortest text here, limited by its GroupName to 4 characters. A value such
        /// as "12345" exceeds the stated type even though the string accepts it.
        /// </summary>
        [Display(GroupName = "varchar (4)")]
        public string mahsba { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string qtbenhly { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string kqxetnghiem { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string ppdieutri { get; set; }

        /// <summary>
        /// numeric(1,0) allows a single digit with no fraction, so values range from -9 to 9. The
        /// decimal property itself would also accept 10 or 0.5.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal cachdt { get; set; }

        /// <summary>
        /// txtptaiu, txtptaihach, txdttaiu, txdttaihach, txhptaiu and txhptaihach share varchar
        /// (255), a quarter of the 1000-character limit given to phauthuat, hoachat and the other
        /// long texts.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string txtptaiu { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string txtptaihach { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string txdttaiu { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string txdttaihach { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string phauthuat { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string txhptaiu { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string txhptaihach { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string hoachat { get; set; }

        /// <summary>
        /// sodot is numeric(3,0), so whole numbers up to 999 fit the stated type. A value of 1000
        /// or 2.5 would not fit, yet the decimal property accepts both.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal sodot { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal dapung { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string dieutrik { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string ttravien { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string huongdt { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string nguoigiao { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string nguoinhan { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }

        /// <summary>
        /// maicdcrv is limited to 20 characters, while maicdprv allows 500. The same 20 and 500
        /// limits are used for maicd and maicdp in tongket15.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string maicdcrv { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string maicdprv { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public System.DateTime ngayba { get; set; }

        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }

    }
}
