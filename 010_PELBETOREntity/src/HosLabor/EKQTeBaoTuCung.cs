/*
 * Carries one result record built mostly from independent bool flags, each started at false,
 * followed by a few dates, codes and names. The flags fall into groups by prefix (danhgiaphet_,
 * motachandoan, biendoitebao_, batthuong). Nothing here makes the flags of a group exclusive, so
 * several can be true at once, and the code that sets them decides any rule between them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosLabor
{
    public class EKQTeBaoTuCung
    {
        /// <summary>
        /// Setting one danhgiaphet_ flag does not clear the other two, so a caller that wants a
        /// single choice has to reset the others itself.
        /// </summary>
        public bool danhgiaphet_datyeucau { get; set; } = false;
        public bool danhgiaphet_datyeucauhanche { get; set; } = false;
        public bool danhgiaphet_khongdatyeucau { get; set; } = false;

        public bool motachandoan1  { get; set; } = false;
        public bool motachandoan2 { get; set; } = false;

        public bool biendoitebao_nhiemtrung1 { get; set; } = false;
        public bool biendoitebao_nhiemtrung2 { get; set; } = false;
        public bool biendoitebao_nhiemtrung3 { get; set; } = false;
        public bool biendoitebao_nhiemtrung4 { get; set; } = false;
        public bool biendoitebao_nhiemtrung5 { get; set; } = false;
        public bool biendoitebao_nhiemtrung6 { get; set; } = false;
        public bool biendoitebao_phanungtudo1 { get; set; } = false;
        public bool biendoitebao_phanungtudo2 { get; set; } = false;
        public bool biendoitebao_phanungtudo3 { get; set; } = false;
        public bool biendoitebao_phanungtudo4 { get; set; } = false;
        public bool biendoitebao_phanungtudo5 { get; set; } = false;
        public bool biendoitebao_khac { get; set; } = false;
        public bool biendoitebao_visinh6 { get; set; } = false;

        /// <summary>
        /// The batthuong numbers run from 0 to 12 and then jump to 15, so code that builds these
        /// names from a counter must skip 13 and 14.
        /// </summary>
        public bool batthuong0 { get; set; } = false;
        public bool batthuong1 { get; set; } = false;
        public bool batthuong2 { get; set; } = false;
        public bool batthuong3 { get; set; } = false;
        public bool batthuong4 { get; set; } = false;
        public bool batthuong5 { get; set; } = false;
        public bool batthuong6 { get; set; } = false;
        public bool batthuong7 { get; set; } = false;
        public bool batthuong8 { get; set; } = false;
        public bool batthuong9 { get; set; } = false;
        public bool batthuong10 { get; set; } = false;
        public bool batthuong11 { get; set; } = false;
        public bool batthuong12 { get; set; } = false;
        public bool batthuong15 { get; set; } = false;
        public bool batthuongkhac { get; set; } = false;

        public EKQTeBaoTuCung() { }
        public string danhgiaphetdo { get; set; }

        public DateTime ngayth { get; set; }
        /// <summary>
        /// str_ngayth is stored beside ngayth rather than derived from it.
        /// </summary>
        public string str_ngayth { get; set; }
        public DateTime ngaygioin { get; set; }
        public string manv_th { get; set; }
        public string tennv_th { get; set; }
        public string mamay { get; set; }
        public string hotenbn { get; set; }
        public string id { get; set; }


    }
}
