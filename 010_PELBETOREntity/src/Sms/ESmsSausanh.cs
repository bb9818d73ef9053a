/*
 * Builds message text from Hoten, the year of Ngaysinh and a list of ttcon records, then places
 * that text inside a fixed greeting. Noidung reads Content, and Content calls GetGio and GetNgay
 * to format each child's time and date. The other properties only store values, and neither
 * Content nor Noidung reads them.
 */
namespace PELBETOR.Entity.Sms
{

    using PELBETOR.Common;
    using PELBETOR.Entity.current;
    using System;
    using System.Collections.Generic;

    public class ESmsSausanh
    {

        #region Properties

        public string Cannangbe
        {
            get;
            set;
        }

        /// <summary>
        /// Has no initializer, so it is null by default; Content reads Chitiets.Count without a
        /// check, so reading Content or Noidung before this is set throws a NullReferenceException.
        /// </summary>
        public List<ttcon> Chitiets
        {
            get;
            set;
        }

        public string Content
        {
            get
            {
                string _content = "";
                // The text starts with Hoten, the four-digit year of Ngaysinh and the number of
                // entries; with zero entries, or more than three, nothing else is appended.
                _content += "{0}, SN {1}, da sinh {2} bé".toVFormat(Hoten, Ngaysinh.toStringChuan("yyyy"), Chitiets.Count);

                if(Chitiets.Count == 1)
                {
                    // A single entry adds its sex word, its time and its date; when
                    // gioitinh.Equals(1) holds the word is "trai", and for any other value it is
                    // "gai".
                    _content += " {0}, luc {2} ngay {3}".toVFormat(Chitiets[0].gioitinh.Equals(1) ? "trai" : "gai", Chitiets[0].cannang.toStringChuan().Replace(",", "."), GetGio(Chitiets[0].ngaysinh), GetNgay(Chitiets[0].ngaysinh));
                }
                else if(Chitiets.Count == 2)
                {
                    // With two or three entries, each child gets a numbered part with its sex word
                    // and time, and only the last part also carries the date.
                    _content += ", be 1: {0}, luc {2}".toVFormat(Chitiets[0].gioitinh.Equals(1) ? "trai" : "gai", Chitiets[0].cannang.toStringChuan().Replace(",", "."), GetGio(Chitiets[0].ngaysinh));
                    _content += ", be 2: {0}, luc {2} ngay {3}".toVFormat(Chitiets[1].gioitinh.Equals(1) ? "trai" : "gai", Chitiets[1].cannang.toStringChuan().Replace(",", "."), GetGio(Chitiets[1].ngaysinh), GetNgay(Chitiets[1].ngaysinh));
                }
                else if(Chitiets.Count == 3)
                {
                    _content += ", be 1: {0}, luc {2}".toVFormat(Chitiets[0].gioitinh.Equals(1) ? "trai" : "gai", Chitiets[0].cannang.toStringChuan().Replace(",", "."), GetGio(Chitiets[0].ngaysinh));
                    _content += ", be 2: {0}, luc {2}".toVFormat(Chitiets[1].gioitinh.Equals(1) ? "trai" : "gai", Chitiets[1].cannang.toStringChuan().Replace(",", "."), GetGio(Chitiets[1].ngaysinh));
                    _content += ", be 3: {0}, luc {2} ngay {3}".toVFormat(Chitiets[2].gioitinh.Equals(1) ? "trai" : "gai", Chitiets[2].cannang.toStringChuan().Replace(",", "."), GetGio(Chitiets[2].ngaysinh), GetNgay(Chitiets[2].ngaysinh));
                }

                // Every ";" becomes "," after the sign-removal call, so no semicolon from Hoten
                // survives into the returned text, and surrounding spaces are trimmed.
                return _content.RemoveSign4VietnameseString().Replace(";", ",").Trim();
            }
        }

        private string GetGio(DateTime ngaysinh)
        {
            // Formats the hour and minute with two-digit patterns and trims the leading "0" from
            // each, so a birth at 08:05 comes out as 8g5.
            return "{0}g{1}".toVFormat(ngaysinh.toStringChuan("HH").trimStart("0"), ngaysinh.toStringChuan("mm").trimStart("0"));
        }

        private string GetNgay(DateTime ngaysinh)
        {
            // Trims the leading "0" from the day, month and year parts, so day 05 of month 03
            // starts the text as 5/3/ before the year.
            return "{0}/{1}/{2}".toVFormat(ngaysinh.toStringChuan("dd").trimStart("0"), ngaysinh.toStringChuan("MM").trimStart("0"), ngaysinh.toStringChuan("yyyy").trimStart("0"));
        }


        public string Diachi
        {
            get;
            set;
        }

        public string Gioitinhbe
        {
            get;
            set;
        }

        public string Hoten
        {
            get;
            set;
        }

        public string Mabn
        {
            get;
            set;
        }

        public string Makb
        {
            get;
            set;
        }

        public DateTime Ngaysinh
        {
            get;
            set;
        }

        public string Ngaysinhbe
        {
            get;
            set;
        }
        public DateTime? Ngaytaosms
        {
            get;
            set;
        }

        public string Noidung
        {
            get
            {
                // Substitutes the full Content text for the single {P1} placeholder, so Content is
                // rebuilt every time Noidung is read.
                return "Ban giam doc BV Example chuc mung gia dinh chi {P1}".Replace("{P1}", Content);
            }
        }

        public string Phonenumber
        {
            get;
            set;
        }

        public decimal Soluong
        {
            get;
            set;
        }

        #endregion Properties

    }
}
