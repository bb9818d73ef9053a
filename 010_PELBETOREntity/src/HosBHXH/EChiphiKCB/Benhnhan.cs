/*
 * Holds one patient visit record and exposes derived text properties that turn flags, sex and card
 * presence into "X" or "". The derived properties have empty setters, so binding or deserializing
 * a value into them has no effect.
 */
using System;
using System.Xml.Serialization;
using PELBETOR.Common;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.Hos;

namespace PELBETOR.Entity.HosBHXH.EChiphiKCB
{
    public class Benhnhan
	{
        public string mabn { get; set; } = "";
        public string makb { get; set; } = "";
        public string maba { get; set; } = "";

        public v_LoaiKCB v_LoaiKCB { get; set; } = v_LoaiKCB.NgoaiTru;

        public string tensyt { get; set; } = "";
        public string tenbv { get; set; } = "";
        public string tendv { get; set; } = "";
        public string holot { get; set; } = "";
        public string ten { get; set; } = "";
        /// <summary>
        /// Joins holot and ten with one space after passing each through toVString. The empty
        /// setter discards assigned names, so set holot and ten instead.
        /// </summary>
        public string hotenbn { get { return ClsExtensionMethods.toVFormat("{0} {1}", new object[] { holot.toVString(), ten.toVString() }); } set { ; } }
        public DateTime ngaysinh { get; set; }
        private decimal _gioitinh { get; set; } = 0;
        public decimal gioitinh { get { return _gioitinh; } set { _gioitinh = value; } }
        /// <summary>
        /// Nam shows "X" when gioitinh is not 0, and Nu shows "X" when it is not 1. So 0 ticks only
        /// Nu, 1 ticks only Nam, and any other value, such as 2, ticks both.
        /// </summary>
        public string gioitinh_Nam { get { return _gioitinh == 0 ? "" : "X"; } set { ; } }
        public string gioitinh_Nu { get { return _gioitinh == 1 ? "" : "X"; } set { ; } }
        public string diachi { get; set; } = "";
        public string diachinoict { get; set; } = "";
        public string mathe { get; set; } = "";
        public string mabvdk { get; set; } = "";
        public DateTime tungay { get; set; }
        public DateTime denngay { get; set; }
        /// <summary>
        /// cothe and khongthe are always opposites, both decided by whether mathe is empty under
        /// IsEmpty.
        /// </summary>
        public string cothe { get { return mathe.IsEmpty() ? "" : "X"; } set { ; } }
        public string khongthe { get { return mathe.IsEmpty() ? "X" : ""; } set { ; } }

        private decimal _songaydt { get; set; } = 0;
        public decimal songaydt
        {
            get { return _songaydt; }
            set { _songaydt = value; }
        }

        /// <summary>
        /// capcuu, traituyen and cungtuyen mirror bcapcuu, btraituyen and bcungtuyen, so change the
        /// bool properties to change them.
        /// </summary>
        public string capcuu {
            get { return bcapcuu ? "X" : "";  }
            set { ; }
        }

        public string traituyen {
            get { return btraituyen ? "X" : ""; }
            set { ; }
        }

        public string cungtuyen {
            get { return bcungtuyen ? "X" : ""; }
            set { ; }
        }
    
        public DateTime ngayvv { get; set; }
        public DateTime ngayrv { get; set; }
        public bool bcapcuu { get; set; } = false;
        public bool btraituyen { get; set; } = false;
        public bool bcungtuyen { get; set; } = false;
        public string manoichuyen { get; set; } = "";
        public string tennoichuyen { get; set; } = "";
        public string chandoan { get; set; } = "";
        public string maicd { get; set; } = "";
    }
}
