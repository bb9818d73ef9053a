/*
 * Row holding text fields, two template identifiers and two small numeric values. addday1 and
 * addday2 accept null, but they store their value through toDecimalForce0 into non-nullable
 * backing fields, so reading them never yields null.
 */
namespace PELBETOR.Entity.Sms
{
    using PELBETOR.Common;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class Smsmau
    {
        #region Constructors

        public Smsmau()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        /// <summary>
        /// Oid is the only public property here that carries no Display GroupName.
        /// </summary>
        public long Oid { get; set; }


        [Display(GroupName = "varchar(500)")]
        public string loaisms { get; set; }

        [Display(GroupName = "varchar")]
        public string noidung { get; set; }

        [Display(GroupName = "varchar")]
        public string ghichu { get; set; }


        [Display(GroupName = "varchar(50)")]
        public string masms { get; set; }


        [Display(GroupName = "varchar")]
        public string templatebv { get; set; }


        [Display(GroupName = "varchar(50)")]
        public string templateId { get; set; }

        private decimal _addday1 = 0;
        /// <summary>
        /// numeric(1,0) limits the column to a single digit, from -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? addday1
        {
            get { return _addday1; }
            // Whatever is assigned, including null, goes through toDecimalForce0 and the result is
            // kept, so the decimal? getter is always backed by a value that starts at 0.
            set { _addday1 = value.toDecimalForce0(); }
        }
        private decimal _addday2 = 0;
        [Display(GroupName = "numeric(1,0)")]
        public decimal? addday2
        {
            get { return _addday2; }
            set { _addday2 = value.toDecimalForce0(); }
        }
        #endregion Properties
    }
}
