/*
 * Carries one flat record of strings, two decimals, eight bool flags and five dates as settable
 * properties, with no logic and no derived values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosLabor
{
    public class ETeBaoTuCung
    {
        public ETeBaoTuCung()
        {
        }

        
        public string tensyt { get; set; }
        public string tenbv { get; set; }

        public string id { get; set; }
        public decimal sotebao { get; set; }
        public string hotenbn { get; set; }
        public decimal tuoi { get; set; }
        public string dvtuoi { get; set; }
        public string str_tuoi { get; set; }
        public string gioitinh { get; set; }
        public string para { get; set; }
        public string diachi { get; set; }

        public string tenkhoadieutri { get; set; }
        public string phong { get; set; }
        public string sonhapvien { get; set; }
        public string tencls { get; set; }

        /// <summary>
        /// The bools come in groups by prefix (vitribenhpham_, thai_, dieutrinoitietto_), and the
        /// class keeps no rule that only one per group is true, so the code that fills it decides.
        /// </summary>
        public bool vitribenhpham_amdao { get; set; }
        public bool vitribenhpham_congoai { get; set; }
        public bool vitribenhpham_cotrong { get; set; }

        public bool thai_co { get; set; }
        public bool thai_khong { get; set; }
        public bool thai_khongro { get; set; }

        public bool dieutrinoitietto_khong { get; set; }
        public bool dieutrinoitietto_co { get; set; }

        public string chandoanlamsang { get; set; }

        public string chandoangiaiphau { get; set; }

        /// <summary>
        /// A name-based copy from EXetnghiem will not fill these, because its lan1 to lan3 strings
        /// are named cdoan_tebaohoc_lanN and its flags amdao, congoai and cotrong drop the
        /// vitribenhpham_ prefix used here.
        /// </summary>
        public string chandoantebao_lan1 { get; set; }
        public string chandoantebao_lan2 { get; set; }
        public string chandoantebao_lan3 { get; set; }

        public DateTime ngaykinhchot { get; set; }
        public DateTime ngayguichatthu { get; set; }
        public DateTime ngaynhanchatthu { get; set; }
        public DateTime ngayinphieu { get; set; }

        public DateTime ngaykcb { get; set; }
        public string str_ngaykcb { get; set; }

        public string tenbsdieutri { get; set; }
    }
}
