/*
 * Bundles mabn, makb, maba, a macls/tencls pair, ngaykcb, hotenbn, iddienbien and ma_giuong with a
 * v_LoaiKCB value, as plain data with no logic.
 */
namespace PELBETOR.Entity.HosAdmin.Inputs
{
    using PELBETOR.Entity.Enum.Hos;
    using System;

    public class ECheckMagiuong
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string maba { get; set; }
        public string macls { get; set; }
        public string tencls { get; set; }
        public DateTime ngaykcb { get; set; }
        public string hotenbn { get; set; }
        public string iddienbien { get; set; }
        public string ma_giuong { get; set; }
        public v_LoaiKCB v_LoaiKCB { get; set; }
    }
}
