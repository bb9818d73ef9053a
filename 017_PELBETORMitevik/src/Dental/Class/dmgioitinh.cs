/*
 * Holds the gender code list as dmgioitinh code and label pairs. The list is built in code on the
 * first read of gioitinh.Dmgioitinhs and then shared through a static field.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Mitevik.Dental.Class
{
    /// <summary>
    /// maso and description pair for a gender entry.
    /// </summary>
    public class dmgioitinh
    {
        public dmgioitinh() { }

        public dmgioitinh(int maso, string diengiai)
        {
            this.maso = maso;
            this.diengiai = diengiai;
        }

        /// <summary>
        /// maso
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Mã số", Description = "Mã số")]
        public decimal maso { get; set; }

        /// <summary>
        /// diengiai
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Diễn giải", Description = "Diễn giải")]
        public string diengiai { get; set; }
    }

    public static class gioitinh
    {
        public static List<dmgioitinh> fDmgioitinhs;

        public static List<dmgioitinh> Dmgioitinhs
        {
            get
            {
                // Only a null field triggers the build, which gives code 0 "Nữ" and code 1 "Nam".
                // The field is public, so setting it to null forces a rebuild, and any edit to the
                // list is seen by every caller.
                if (fDmgioitinhs.IsNull())
                {
                    fDmgioitinhs = new List<dmgioitinh> {
                        new dmgioitinh(0, "Nữ"),
                        new dmgioitinh(1, "Nam"),
                    };
                }
                return fDmgioitinhs;
            }
        }
    }
}
