/*
 * Reads stock rows from current.pstonkho for the login's working year and month across a list of
 * store or department selections, and builds opening-balance rows for the following month.
 * loadTonKho runs one query per selection through SQLTonKho and appends the results to lstTonKho.
 * CreateCatchuyen works on rows passed in by the caller and does not read lstTonKho.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Model.Reports.HOSMed;
using PELBETOR.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Entity.current;

namespace PELBETOR.Adapter.HosMed.Reports
{
    //*=MABCTonKho
    public class ABCTonKho
    {
        /// <summary>
        /// Supplies namlv and thanglv to SQLTonKho, so it must be set before loadTonKho runs.
        /// </summary>
        private PELBETOR.Entity.Common.ELogin _objLogin = null;
        public PELBETOR.Entity.Common.ELogin Login { get { return _objLogin; } set { _objLogin = value; } }
        //***=PRIVATE
        private List<pstonkho> _lstTonKho = null;//PHAN HE KHO
        /// <summary>
        /// Chooses which column of the previous month becomes the new tondau: toncuoi or tontt.
        /// </summary>
        public enum v_KindCatchuyen
        {
            Toncuoi, TonTT
        };

        //***=NEW
        public ABCTonKho(PELBETOR.Entity.Common.ELogin login)
        {
            this.Login = login;
        }
        /// <summary>
        /// HH_Khoa and HH_Khoa_Tong filter by khocp. HH_KhoaTuTruc filters by madv and keeps only
        /// rows with a null or empty khocp. Any other kind adds 1 = 0, so the query returns no
        /// rows.
        /// </summary>
        private string SQLTonKho(string pMaKhoCP, vBCXNT vBCXNT)
        {
            string V = "";
            V += " SELECT *,oid ";
            V += " FROM current.pstonkho AS tk ";
            // The always-true condition lets every later filter start with AND.
            V += " WHERE 1 = 1 ";
            V += "     AND tk.xoa = 0 ";
            if (vBCXNT == vBCXNT.HH_Khoa || vBCXNT == vBCXNT.HH_Khoa_Tong)
                V += "     AND tk.khocp = " + pMaKhoCP.toPgVAR();
            else if (vBCXNT == vBCXNT.HH_KhoaTuTruc)
            {
                V += "     AND tk.madv = " + pMaKhoCP.toPgVAR();
                V += "     AND COALESCE(tk.khocp,'') = '' ";
            }
            else
                V += "     AND 1 = 0 ";

            V += " AND tk.namkt = " + Login.namlv.toPgVAR();
            V += " AND tk.thangkt = " + Login.thanglv.toPgVAR();
            return V;
        }

        #region BIEN CHU
        public List<pstonkho> lstTonKho { get { return _lstTonKho; } set { _lstTonKho = value; } }
        #endregion
        #region HAM CHUC NANG
        public void loadTonKho(List<BCKhoCP> listBCKhoCP, Form parentForm)
        {
            // With an empty input list the loop never runs, so lstTonKho stays null rather than
            // becoming an empty list.
            lstTonKho = null;
            try
            {
                foreach (BCKhoCP objBCKhoCP in listBCKhoCP)
                {
                    DataTable dtTonkho = new DataTable();
                    dtTonkho = CmdPgSQL.GetDataTable(this.SQLTonKho(objBCKhoCP.MaKhoCP, objBCKhoCP.vBCXNT));
                    if (lstTonKho.IsNull()) lstTonKho = new List<pstonkho>();
                    _lstTonKho.AddRange(dtTonkho.ToListByNewtonJson<pstonkho>());
                }
            }
            catch (Exception ex)
            {
                // The serialized selections are added to the error message to show which input
                // failed.
                string strParam = listBCKhoCP.toJSonSerialize().AddBeginNewLine();
                throw ex.AddString($"Lỗi lấy dữ liệu tồn kho.{strParam}");
            }
        }

        public List<pstonkho> CreateCatchuyen(v_KindCatchuyen v_KindCatchuyen, List<pstonkho> pstonkhosPreMonth)
        {
            // Null or empty input returns an empty list rather than null.
            if (pstonkhosPreMonth.IsNullOrNotAny()) return new List<pstonkho>();

            // Rows sharing keygrouptonkho become one row. It copies descriptive fields from the
            // first row, moves the period forward, zeroes the movement columns, sums the chosen
            // column into tondau and takes the largest uutien. For example, toncuoi values 5 and 3
            // under Toncuoi give tondau 8.
            return pstonkhosPreMonth.GroupBy(x => x.keygrouptonkho).Select(grp => new pstonkho()
            {
                giabhyt = grp.First().giabhyt,
                giakc = grp.First().giakc,
                giavat = grp.First().giavat,
                giaxuat = grp.First().giaxuat,
                handung = grp.First().handung,
                khocp = grp.First().khocp,
                madv = grp.First().madv,
                mahh = grp.First().mahh,
                mahh_byt = grp.First().mahh_byt,
                namkt = grp.First().GetNextNamkt(),
                ngayxoa = null,
                nhap = 0,
                solo = grp.First().solo,
                tamnhap = 0,
                tamxuat = 0,
                thangkt = grp.First().GetNextThangkt(),
                toncuoi = 0,
                tondau = v_KindCatchuyen == v_KindCatchuyen.Toncuoi ? grp.Sum(x => x.toncuoi) : grp.Sum(x => x.tontt),
                tontt = 0,
                uutien = grp.Max(x => x.uutien),
                visa = grp.First().visa,
                xbb = 0,
                xhb = 0,
                xkh = 0,
                xkp = 0,
                xoa = 0,
                xth = 0,
                xuat = 0
            }).ToList();
        }
        #endregion
    }
}
