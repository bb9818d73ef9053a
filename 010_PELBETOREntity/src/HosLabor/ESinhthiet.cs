/*
 * Carries one flat record of strings, a decimal tuoi, two dates that each have a string twin, and
 * two bools, as settable properties with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosLabor
{
    public class ESinhthiet
    {
        public ESinhthiet()
        {
        }

        /// <summary>
        /// thuong and capcuu are separate bools that both start false, and nothing here stops both
        /// from being true.
        /// </summary>
        public bool thuong { get; set; } = false;
        public bool capcuu { get; set; } = false;

        public string id { get; set; }
        public string hotenbn { get; set; }
        public decimal tuoi { get; set; }
        public string dvtuoi { get; set; }
        public string str_tuoi { get; set; }
        public string gioitinh { get; set; }
        public string diachi { get; set; }
        public string tenkhoadieutri { get; set; }
        public string tencls { get; set; }
        public string duoclaytu { get; set; }
        public string dungdichcodinh { get; set; }
        /// <summary>
        /// ngaycodinh and str_ngaycodinh, like ngaygui and str_ngaygui, are filled independently;
        /// the string is not formatted from the date here.
        /// </summary>
        public DateTime ngaycodinh { get; set; }
        public string str_ngaycodinh { get; set; }
        public string tomtat { get; set; }
        public string quatrinhdieutri { get; set; }
        public string nhanxetdaithelaysinhthiet { get; set; }
        public string ketqualantruoc { get; set; }
        public string chandoanlamsang { get; set; }
        public string tenbsdieutri { get; set; }
        public DateTime ngaygui { get; set; }
        public string str_ngaygui { get; set; }
        public string buong { get; set; }
        public string giuong { get; set; }
        public string tensyt { get; set; }
        public string tenbv { get; set; }

    }
}
