/*
 * Wraps one dmkhachhang created with IsNew false and an empty Psdichvus list, so callers can add
 * records to it at once.
 */
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Mitevik.Dental.Class;

namespace PELBETOR.Mitevik.Dental.Class
{
    public class case_dangky
    {
        public case_dangky()
        {
            Dmkhachhang = new dmkhachhang() { IsNew = false };
            Dmkhachhang.Psdichvus = new List<psdichvu>();
        }
        public dmkhachhang Dmkhachhang { get; set; }
    }
}
