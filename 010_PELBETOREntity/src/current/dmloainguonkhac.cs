/*
 * Holds a nullable loainguonkhac with its diengiai and a nullable tongtienso. From them it
 * derives, on every read, three parameter names that embed loainguonkhac through toDecimalForce0,
 * toInt64 and toVString and differ only in their suffix, plus a text form of tongtienso.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmloainguonkhac
    {
			[Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> loainguonkhac { get; set; }
			[Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /// <summary>
        /// These derived names have no setter and no Display attribute, so they are computed and
        /// never stored.
        /// </summary>
        public string phieu01_parameter_tongtienso
        {
            get
            {
                return $"ploainguonkhac_{loainguonkhac.toDecimalForce0().toInt64().toVString()}__TongTienSo";
            }
        }
        public string phieu01_parameter_tongtienchu
        {
            get
            {
                return $"ploainguonkhac_{loainguonkhac.toDecimalForce0().toInt64().toVString()}__TongTienChu";
            }
        }
        public string phieu01_parameter_text
        {
            get
            {
                return $"ploainguonkhac_{loainguonkhac.toDecimalForce0().toInt64().toVString()}__DienGiai";
            }
        }

        public Nullable<decimal> tongtienso { get; set; }
        public string tongtienchu
        {
            get
            {
                // The amount passes through double, which keeps about 15 to 17 significant digits,
                // before ToStringNumberVN formats it.
                return tongtienso.toDecimalForce0().toDouble().ToStringNumberVN();
            }
        }
    }
}
