/*
 * Carries one record with a vLoaiKhoCP value of type v_LoaiKhoCP and two strings, makhocp and
 * tenkhocp, with no logic.
 */
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;
using PELBETOR.Entity.Enum.HosMed;

namespace PELBETOR.Entity.HosMed.ECheckKho
{
    public class khocp
    {
        public khocp() { }

        public v_LoaiKhoCP vLoaiKhoCP { get; set; }
        public string makhocp { get; set; }
        public string tenkhocp { get; set; }
    }
}
