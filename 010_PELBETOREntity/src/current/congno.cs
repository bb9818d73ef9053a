/*
 * Describes one row of a "current" table that mixes text codes, whole-number amounts and optional
 * timestamps, with each Display GroupName carrying the SQL column type. Most amount columns are
 * numeric(12,0) or numeric(14,0) and so keep no fractional digits. Every timestamp column is
 * DateTime? and can stay null. The varchar (2) and varchar (4) columns come in pairs beside those
 * timestamps.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class congno
    {
        /// <summary>
        /// Sets nothing, so strings start null, decimals start at 0 and every DateTime? starts null
        /// until a caller assigns it.
        /// </summary>
        public congno()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }

        /// <summary>
        /// numeric(12,0) takes up to 12 digits with no fraction, so the largest value is
        /// 999,999,999,999; nodk, psno, thu, chi, nock and miengiam share this width.
        /// </summary>
        [Display(GroupName = "numeric(12,0)")]
        public decimal nodk { get; set; }

        [Display(GroupName = "numeric(12,0)")]
        public decimal psno { get; set; }

        [Display(GroupName = "numeric(12,0)")]
        public decimal thu { get; set; }

        [Display(GroupName = "numeric(12,0)")]
        public decimal chi { get; set; }

        [Display(GroupName = "numeric(12,0)")]
        public decimal nock { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }

        /// <summary>
        /// Nullable, so a row with no value here reads as null rather than DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayxoa { get; set; }

        /// <summary>
        /// Text of at most 2 characters, paired with namkt at up to 4; the same 2-and-4 pairing
        /// repeats for thangmg/nammg and thangtt/namtt.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }

        [Display(GroupName = "numeric(12,0)")]
        public decimal miengiam { get; set; }

        [Display(GroupName = "numeric(14,0)")]
        public decimal tamung { get; set; }

        [Display(GroupName = "numeric(14,0)")]
        public decimal thatthu { get; set; }

        [Display(GroupName = "numeric(14,0)")]
        public decimal tungoaitru { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaymg { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaytt { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string taikhoanmg { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string taikhoantt { get; set; }

        [Display(GroupName = "varchar (2)")]
        public string thangmg { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string nammg { get; set; }

        [Display(GroupName = "varchar (2)")]
        public string thangtt { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string namtt { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayrv { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayvv { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public decimal dvttuoi { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public decimal tuoi { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string madv { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mabant { get; set; }

        /// <summary>
        /// Unlike the other amounts here, numeric(14,2) keeps two fractional digits, which leaves
        /// 12 digits before the point, so a value such as 123.45 fits.
        /// </summary>
        [Display(GroupName = "numeric(14,2)")]
        public decimal matphieu { get; set; }

        /// <summary>
        /// Bare varchar carries no length in its type text, unlike the sized columns above;
        /// ghichutt below is the same.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string ghichumg { get; set; }

        [Display(GroupName = "varchar")]
        public string ghichutt { get; set; }
    }
}
