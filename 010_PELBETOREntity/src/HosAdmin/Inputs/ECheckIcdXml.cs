/*
 * Holds a set of ICD codes and derives, in Maicd_fix, a cleaned list from Maicd_dung. Maicd_fix
 * splits Maicd_dung into distinct codes and drops the main code Maicd. Depending on how the rest
 * compares with Maicdp, it then returns either that list joined with ';' or an empty string. The
 * private helper decides whether Maicdp already contains Maicd.
 */
namespace PELBETOR.Entity.HosAdmin.Inputs
{
    using PELBETOR.Common;
    using System.Linq;

    public class ECheckIcdXml
    {
        public string Mabn { get; set; }
        public string Makb { get; set; }
        public string Maba { get; set; }
        public string Maicd { get; set; }
        public string Maicdp { get; set; }
        public string Maicd_dung { get; set; }

        /// <summary>
        /// The result is either the whole filtered list or empty, never part of it. Example: with
        /// Maicd_dung "A01;B02", Maicd "A01" and Maicdp "C03", B02 is not among Maicdp's codes, so
        /// the list holding B02 is returned. With Maicdp "B02", every remaining code is covered,
        /// and since B02 has only one letter, the result is empty.
        /// </summary>
        public string Maicd_fix
        {
            get
            {
                string t = string.Empty;

                var lstMaicdPhu = ClsExtensionMethods.split(Maicd_dung.toVString() + ";", ";").Distinct().ToList();

                //Remove icd chinh
                lstMaicdPhu = lstMaicdPhu.Distinct().Where(x => x.forceEqual(Maicd.toVString()).IsFasle()).ToList();

                if (Maicdp.IsEmpty()) t = lstMaicdPhu.toJoin(";");
                else if (CheckMaicdPhuContainsMaicdChinh(Maicdp, Maicd)) t = lstMaicdPhu.toJoin(";");
                else
                {
                    var splitIcdP = ClsExtensionMethods.split(Maicdp.toVString() + ";", ";").ToList();
                    var m1 = lstMaicdPhu.Where(x => splitIcdP.Contains(x).IsFasle());
                    if (m1.IsNotNullAndAny()) t = lstMaicdPhu.toJoin(";");
                    else
                    {
                        if (splitIcdP.IsNotNullAndAny())
                        {
                            // This last test keeps the list whenever any Maicdp entry has two or
                            // more letter characters, counted anywhere in the entry.
                            var exsitsMaicd = splitIcdP.Where(x => x.Where(y => char.IsLetter(y)).Count() > 1).Any();
                            if (exsitsMaicd) t = lstMaicdPhu.toJoin(";");
                        }
                    }
                }

                return t;
            }
        }

        /// <summary>
        /// Ham kiem tra Maicdp (co the 1 icd hoac nhieu icd, ngan cach boi 1 dau ';'), neu ton tai maicdChinh trong Maicdp thi return true
        /// Nguoc lai return false
        /// </summary>
        /// <param name="maicdp">Co the 1 icd hoac nhieu icd(ngan cach boi 1 dau ';')</param>
        /// <param name="maicdChinh">1 icd</param>
        private bool CheckMaicdPhuContainsMaicdChinh(string maicdp, string maicdChinh)
        {
            if (maicdp.IsEmpty()) return false;
            if (maicdChinh.IsEmpty()) return false;
            // A single code is compared whole with == after toVString, not with the forceEqual
            // comparison Maicd_fix uses to drop the main code.
            if (!maicdp.Contains(";")) return maicdp.toVString() == maicdChinh.toVString();
            var icdp = maicdp.Split(';').ToList();
            var m2 = icdp.Where(x => x.IsNotEmpty() && x.toVString() == maicdChinh.toVString());
            return m2.IsNotNullAndAny();
        }

        public string Madv { get; set; }

        public string Maphong { get; set; }
    }
}
