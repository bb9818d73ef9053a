/*
 * Holds one row of a stock-issue form as plain settable fields, and builds display text from them
 * each time a derived property is read, so the text always follows the current field values. Most
 * of the formatting is done by extension methods from PELBETOR.Common.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.HosMed.ETT20_2017 {
    public class xuatkhoN_HT_TC {
        public xuatkhoN_HT_TC() { }
        public string mahh { get; set; }
        public decimal stt { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }
        public decimal soluong { get; set; }
        public string solo { get; set; }
        public string handung { get; set; }
        public string nuocsx { get; set; }
        public string nhasx { get; set; }
        public string ghichu { get; set; }
        public string tenhc { get; set; }
        public string tenhcp { get; set; }
        public string hamluong { get; set; }
        public string tenhh_hamluong {
            get {
                // Fills "{0} ({1})" with tenhh and hamluong, then passes "()" to replaceForce with
                // an empty replacement so that bare parentheses are removed when hamluong adds
                // nothing. For example, tenhh "X" with hamluong "500mg" reads "X (500mg)".
                return "{0} ({1})".toVFormat(this.tenhh, this.hamluong).replaceForce("()", "");
            }
        }
        public string solo_handung {
            get {
                // Joins lot and expiry with a comma, then trims commas at both ends so that a
                // missing part leaves no stray separator.
                return (this.solo.toVString() + "," + this.handung.toVString()).trimStartEndForce(",");
            }
        }
        public string nhasx_nuocsx {
            get {
                return (this.nhasx.toVString() + "," + this.nuocsx.toVString()).trimStartEndForce(",");
            }
        }
        public string soluong_bangchu {
            get {
                // Spells the quantity in words with ToStringNumberVN, then removes the words
                // "đồng" and "chẵn" without regard to case so that the result reads as a count
                // rather than an amount.
                return this.soluong.ToStringNumberVN().ReplaceCaseInsensitive("đồng", "").ReplaceCaseInsensitive("chẵn", "");
            }
        }
        public string soluong_haichuso {
            get {
                // PadLeft only widens the text to two characters. 5 gives "05" and 12 stays "12",
                // while 2.50 already has four characters and is left as it is.
                return this.soluong.ToString().PadLeft(2, '0');
            }
        }

    }
}
