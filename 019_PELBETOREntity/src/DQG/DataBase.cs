/*
 * InputsHis collects the keys of one document: period, date, codes, number and type. It also holds
 * a v_Lienthong value that selects which send object to build. CreateSaveSendObject reads that
 * value and constructs the matching send type, passing the whole InputsHis instance to it.
 * Chitiets carries the detail lines as ChitietPshdxn rows. Loailienthong exposes the selector's
 * name as text.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using PELBETOR.Entity;
using PELBETOR.Common;
using Newtonsoft.Json;

namespace PELBETOR.Entity.DQG
{
    public class InputsHis
    {
        public string Namkt { get; set; } = "";
        public string Thangkt { get; set; } = "";
        public DateTime Ngayhd { get; set; }
        public string Mabn { get; set; } = "";
        public string Makb { get; set; } = "";
        public string Sohd { get; set; } = "";

        public string Loaixn { get; set; } = "";
        /// <summary>
        /// The default Donthuoc means CreateSaveSendObject builds a senddonthuoc unless vLienthong
        /// is changed.
        /// </summary>
        public v_Lienthong vLienthong { get; set; } = v_Lienthong.Donthuoc;
        /// <summary>
        /// Read-only and derived from vLienthong. For example, v_Lienthong.Phieunhap gives
        /// "Phieunhap".
        /// </summary>
        public string Loailienthong { get { return (vLienthong.ToString()); } }
        /// <summary>
        /// Neither constructor sets ngaysend, Ngayhd (except in the parameterized one), madt, tendt
        /// or Data. In the parameterless case Ngayhd is DateTime.MinValue and ngaysend and Data are
        /// null.
        /// </summary>
        public DateTime? ngaysend { get; set; }

        public string madt { get; set; } = "";

        public string tendt { get; set; } = "";
        public string Data { get; set; }

        public InputsHis()
        {
            this.Namkt = "";
            this.Thangkt = "";
            this.Mabn = "";
            this.Makb = "";
            this.Sohd = "";
            this.Loaixn = "";
            this.vLienthong = v_Lienthong.Donthuoc;
        }

        /// <summary>
        /// Có tham số
        /// </summary>
        /// <param name="namkt">1.1</param>
        /// <param name="thangkt">1.2</param>
        /// <param name="ngayhd">2.1</param>
        /// <param name="mabn">2.2(s)</param>
        /// <param name="makb">2.3</param>
        /// <param name="sohd">3,14,15,16</param>
        /// <param name="loaixn">MA_LOAI_HD</param>
        /// <param name="vlienthong">v_Lienthong</param>
        public InputsHis(string namkt, string thangkt, DateTime ngayhd, string mabn, string makb, string sohd, string loaixn, v_Lienthong vlienthong)
        {
            // Each argument is stored as given, with no checks. A null argument therefore replaces
            // the empty-string default of that property.
            this.Namkt = namkt;
            this.Thangkt = thangkt;
            this.Ngayhd = ngayhd;
            this.Mabn = mabn;
            this.Makb = makb;
            this.Sohd = sohd;
            this.Loaixn = loaixn;
            this.vLienthong = vlienthong;
        }

        /// <summary>
        /// Builds a different object for each of the four handled v_Lienthong values. Each one
        /// receives this instance. Any other value returns null, so callers must handle a null
        /// result.
        /// </summary>
        public object CreateSaveSendObject()
        {
            switch (vLienthong)
            {
                case v_Lienthong.Donthuoc:
                    return new senddonthuoc(this);
                case v_Lienthong.HoadonGPP:
                    return new sendhoadongpp(this);
                case v_Lienthong.Phieunhap:
                    return new sendphieunhap(this);
                case v_Lienthong.Phieuxuat:
                    return new sendphieuxuat(this);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Has no initializer and is not set by either constructor, so it is null until assigned.
        /// </summary>
        public List<ChitietPshdxn> Chitiets { get; set; }


    }

    /// <summary>
    /// Quantities and prices are double. handung and solo are kept as strings.
    /// </summary>
    public class ChitietPshdxn
    {
        public string mahh { get; set; }
        public double soluong { get; set; }
        public double theodon { get; set; }
        public string cachuong { get; set; }
        public string mathuoc_duocquocgia { get; set; }
        public double giaban { get; set; }
        public double thanhtien { get; set; }
        public string handung { get; set; }
        public string solo { get; set; }
        public string duongdung { get; set; }
        public string hamluong { get; set; }
    }

}
