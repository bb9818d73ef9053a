/*
 * Data-only row with a phone number, two text bodies, two codes of up to 20 characters, an account
 * name, a message code and three nullable timestamps. Each Display GroupName carries the SQL
 * column type as text, and the class has no logic of its own.
 */
namespace PELBETOR.Entity.Sms
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class Smscenter
    {
        #region Constructors

        public Smscenter()
        {

        }
        #endregion Constructors

        #region Nested Types
        #endregion Nested Types

        #region Properties
        [Display(GroupName = "varchar(50)")]
        public string phonenumber { get; set; }


        /// <summary>
        /// A plain "varchar" sets no length limit in PostgreSQL, unlike the varchar(50) phone
        /// number above it.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string message { get; set; }

        /// <summary>
        /// All three timestamps are nullable, so a row can exist while ngaygui_tongdai or
        /// ngaygui_benhnhan is still unset.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaytao { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaygui_tongdai { get; set; }


        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaygui_benhnhan { get; set; }


        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }


        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar")]
        public string content { get; set; }


        [Display(GroupName = "varchar(50)")]
        public string masms { get; set; }


        #endregion Properties
    }
}
