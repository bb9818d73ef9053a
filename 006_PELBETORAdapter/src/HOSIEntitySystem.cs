/*
 * Holds one named setting with a description, a value, a kind and a module. Kind and module are
 * kept as the text of an enum's integer value, and every constructor sets all six properties, so
 * none starts out null.
 */
using System.Reflection;
using System.Web.Script.Serialization;

namespace PELBETOR.Adapter
{
    public class HOSIEntitySystem
    {
        public decimal Id { get; set; }
        public string TenTS { get; set; }
        public string DienGiai { get; set; }
        public string GiaTri { get; set; }
        public string Loai { get; set; }
        public string Module { get; set; }
        public HOSIEntitySystem()
        {
            Id = 0;
            TenTS = "";
            DienGiai = "";
            GiaTri = "";
            Loai = "";
            Module = "";
        }

        /// <summary>
        /// Each enum is cast to int and written as decimal text, e.g. v_Loai.Ngay gives "3" and
        /// v_Module.Lab gives "6".
        /// </summary>
        public HOSIEntitySystem(string pTenTS, string pDienGiai, string pGiaTri, v_Loai pLoai, v_Module pModule)
        {
            TenTS = pTenTS;
            DienGiai = pDienGiai;
            GiaTri = pGiaTri;
            Loai = ((int)pLoai).ToString();
            Module = ((int)pModule).ToString();
            Id = 0;
        }
        /// <summary>
        /// Kind is fixed to v_Loai.Chuoi, so Loai is always "0" here.
        /// </summary>
        public HOSIEntitySystem(string pTenTS, string pDienGiai, string pGiaTri, v_Module pModule)
        {
            TenTS = pTenTS;
            DienGiai = pDienGiai;
            GiaTri = pGiaTri;
            Loai = ((int)v_Loai.Chuoi).ToString();
            Module = ((int)pModule).ToString();
            Id = 0;
        }

        /// <summary>
        /// Members take their position as their value, so inserting or reordering members changes
        /// the codes that the constructors write.
        /// </summary>
        public enum v_Loai
        {
            Chuoi,
            So,
            HinhAnh,
            Ngay
        }
        public enum v_Module
        {
            TSChung,
            Admin,
            Med,
            Reg,
            Pre,
            Fees,
            Lab,
            Dia,
            Reports,
            Treat,
            Printer
        }
    }
}
