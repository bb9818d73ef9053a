/*
 * Carries code and name pairs as plain strings plus taikhoan, with no logic; EXetnghiem holds one
 * of these in its Nhanvien property.
 */
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosLabor
{
    public class ENhanvien
    {
        public ENhanvien() { }

        public string mabs { get; set; }

        public string tenbs { get; set; }

        public string manvphabenhpham { get; set; }

        public string tennvphabenhpham { get; set; }

        public string manvthuchien  { get; set; }

        public string tennvthuchien { get; set; }

        public string taikhoan { get; set; }
    }
}
