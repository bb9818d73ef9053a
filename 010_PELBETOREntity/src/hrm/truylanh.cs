/*
 * Holds a short string key, free text, a single-digit decimal and three two-decimal amounts as
 * plain auto-properties. Each carries its SQL column type in a Display GroupName.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class truylanh
    {
        public truylanh()
        {
        }
        #region [ Properties ]

        [Display(GroupName="varchar (7)")]
        public string thangnam { get; set; }

        /// <summary>
        /// congthuc is a varchar (255) string stored as given. No evaluation happens here.
        /// </summary>
        [Display(GroupName="varchar (255)")]
        public string congthuc { get; set; }

        [Display(GroupName="varchar (20)")]
        public string maloai { get; set; }

        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        /// <summary>
        /// tienbhxhnv, tienbhytnv and tienbhtnnv use numeric(14,2), which keeps two decimals,
        /// unlike the whole-number tongtien amounts in the other classes.
        /// </summary>
        [Display(GroupName="numeric(14,2)")]
        public decimal tienbhxhnv { get; set; }

        [Display(GroupName="numeric(14,2)")]
        public decimal tienbhytnv { get; set; }

        [Display(GroupName="numeric(14,2)")]
        public decimal tienbhtnnv { get; set; }

        #endregion

    }
}
