/*
 * Chooses which catalogue code column applies and turns that choice into optiondmcls entries:
 * either macls_byt alone, or macls_byt followed by macls_byt_qd7603 from a start date. Setting
 * vColValue keeps Ngaybd in step: choosing macls_byt clears it, and choosing macls_byt_qd7603
 * gives it a fixed default only when it is empty. CreateOptiondmcls reads both to build one
 * open-ended option, or two options split at Ngaybd.
 */
namespace PELBETOR.Entity.HosAdmin.Inputs
{
    using PELBETOR.Entity.current;
    using PELBETOR.Entity.Enum.Hos;
    using System;
    using System.Collections.Generic;
    using PELBETOR.Common;

    public class EDmclsOption_macls_byt
    {
        v_ColValue fvColValue = v_ColValue.macls_byt;

        public v_ColValue vColValue
        {
            get => fvColValue;
            set
            {
                fvColValue = value;

                if (fvColValue == v_ColValue.macls_byt)
                {
                    Ngaybd = null;
                }
                else if (fvColValue == v_ColValue.macls_byt_qd7603)
                {
                    // A date set earlier is kept when switching to macls_byt_qd7603, but passing
                    // through macls_byt first clears it, so the fixed default comes back.
                    if (fNgaybd == null) fNgaybd = new DateTime(2019, 01, 15);
                }
            }
        }

        DateTime? fNgaybd { get; set; }

        public DateTime? Ngaybd
        {
            get
            {
                // The getter itself clears the backing field in macls_byt mode, so a date assigned
                // through Ngaybd while in that mode is lost at the next read.
                if (vColValue == v_ColValue.macls_byt) fNgaybd = null;
                return fNgaybd;
            }
            set
            {
                fNgaybd = value;
            }
        }

        public DateTime? Ngaykt { get; set; }

        /// <summary>
        /// Colname is always macls_byt whichever mode is chosen; only colvalue differs between the
        /// options.
        /// </summary>
        public string Colname => v_ColValue.macls_byt.ToString().ToLower();

        public List<optiondmcls> CreateOptiondmcls()
        {
            // Both options apply by ordering date and are split around Ngaybd with a three-second
            // gap on each side. With Ngaybd at 00:00:00, the first ends at 23:59:57 the day before
            // and the second starts at 00:00:03, so the six seconds between fall in neither.
            if (vColValue == v_ColValue.macls_byt_qd7603)
            {
                // Tạo thêm 1 option macls_byt, ngày kết thúc là ngày bắt đầu của qd7603
                return new List<optiondmcls>()
                {
                    new optiondmcls()
                    {
                        colname = Colname,
                        colvalue = v_ColValue.macls_byt.ToString().ToLower(),
                        ngaybd = DateTime.MinValue.AddMonths(1).AddSeconds(3),
                        vColValue = v_ColValue.macls_byt,
                        vLoaiNgayApDung = v_LoaiNgayApDung.TheoNgaychidinh,
                        loaingayapdung = v_LoaiNgayApDung.TheoNgaychidinh.ToString().ToLower(),
                        ngaykt = Ngaybd.toDateTime().AddSeconds(-3),
                    },
                    new optiondmcls()
                    {
                        colname = Colname,
                        colvalue = v_ColValue.macls_byt_qd7603.ToString().ToLower(),
                        ngaybd = Ngaybd.toDateTime().AddSeconds(3),
                        vColValue = v_ColValue.macls_byt_qd7603,
                        vLoaiNgayApDung = v_LoaiNgayApDung.TheoNgaychidinh,
                        loaingayapdung = v_LoaiNgayApDung.TheoNgaychidinh.ToString().ToLower(),
                        ngaykt = DateTime.MaxValue.AddMonths(-1)
                    }
                };
            }
            else
            {
                // The default mode gives a single macls_byt option running from one month plus
                // three seconds past DateTime.MinValue to one month before DateTime.MaxValue.
                // Every ordering date inside those bounds therefore maps to macls_byt.
                return new List<optiondmcls>()
                {
                    new optiondmcls()
                    {
                        colname = Colname,
                        colvalue = v_ColValue.macls_byt.ToString().ToLower(),
                        ngaybd = DateTime.MinValue.AddMonths(1).AddSeconds(3),
                        vColValue = v_ColValue.macls_byt,
                        vLoaiNgayApDung = v_LoaiNgayApDung.TheoNgaychidinh,
                        loaingayapdung = v_LoaiNgayApDung.TheoNgaychidinh.ToString().ToLower(),
                        ngaykt = DateTime.MaxValue.AddMonths(-1)
                    }
                };
            }
        }
    }
}
