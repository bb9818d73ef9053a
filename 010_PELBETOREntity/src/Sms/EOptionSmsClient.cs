/*
 * Holds a list of detail records; each record is stamped at construction with the current
 * ClsAppRun.tenMayWindow value and an optional Madv code. Tendv is left as an empty string unless
 * a caller sets it.
 */
namespace PELBETOR.Entity.Sms
{
    using PELBETOR.Common;
    using System.Collections.Generic;

    public class EOptionSmsClient
    {
        #region Properties
        public List<EOptionSmsChitiet> Chitiets { get; set; } = new List<EOptionSmsChitiet>();
        #endregion Properties

        #region Constructors

        public EOptionSmsClient()
        {
            // Replaces the list made by the property initializer with a new empty one, so every
            // new instance starts with zero details.
            Chitiets = new List<EOptionSmsChitiet>();
        }
        #endregion Constructors
    }

    public class EOptionSmsChitiet
    {
        #region Properties
        public string Tenmayw { get; set; } = "";
        public string Madv { get; set; } = "";
        public string Tendv { get; set; } = "";
        #endregion Properties

        #region Constructors

        public EOptionSmsChitiet()
        {
            Tenmayw = ClsAppRun.tenMayWindow;
            Madv = "";
        }
        public EOptionSmsChitiet(string madv)
        {
            Tenmayw = ClsAppRun.tenMayWindow;
            Madv = madv;
        }
        #endregion Constructors
    }
}
