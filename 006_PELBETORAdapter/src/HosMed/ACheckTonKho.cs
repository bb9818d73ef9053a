/*
 * Builds PostgreSQL text that realigns the sums held in current.pstonkho with sums recomputed from
 * current.pshdxn, for one key held in makhocpORmattORmatx and one thangkt/namkt period. Each xSQL…
 * property returns a SELECT that left-joins the stored sums to the recomputed ones on mahh,
 * giavat, price, handung and solo, and keeps only the groups where the two differ. The
 * createSQLRefeshTonKho* methods run those SELECTs, turn every returned row into an UPDATE, and
 * return the whole script for the caller to execute. The key, the period, the arrMaHH item filter
 * and the lot mode are instance state read by the private condition builders, so a property read
 * uses whatever arrMaHH the last createSQL call stored. The remaining methods act on the database
 * directly: refeshChungTu recomputes row amounts and rolls them into current.chungtu, the
 * changeHanDung overloads spread a pshdxn row over pstonkho lots by priority and split it when one
 * lot is short, and xFixChungTuDuplicate deletes repeated rows.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosPrinter;
using PELBETOR.Entity.HosMed;
using ECheckTonKho = PELBETOR.Entity.HosMed.ECheckTonKho;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Data;

namespace PELBETOR.Adapter.HosMed
{
    /// <summary>
    /// One instance carries a key and a period through several calls. Each createSQLRefeshTonKho*
    /// call can replace the key and arrMaHH, but loaikho is fixed after its first read, so reuse an
    /// instance only for keys that share the same dmkhocp.loai value.
    /// </summary>
    public class ACheckTonKho
    {
        public ELogin login { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
        /// <summary>
        /// The single value compared against whichever column the condition builders choose: khocp,
        /// khole or makh in xSQLCondition, and madv, tutruc or makh in xSQLConditionTT; it is also
        /// the khocp used in the dmkhocp lookups. The constructors set it, and the createSQL
        /// methods overwrite it when given a non-empty argument.
        /// </summary>
        public string makhocpORmattORmatx { get; set; }

        private string m_makhocpc = null;
        /// <summary>
        /// Looks up dmkhocp.khocpc for the current key. Nothing in this class assigns m_makhocpc,
        /// so each read issues the query again. Only the KhoChan branch of xSQLNhapKho reads it, to
        /// match the khochan column of its 'nkl'/'nls' block.
        /// </summary>
        private string makhocpc
        {
            get
            {
                if (m_makhocpc.IsNull() || m_makhocpc.IsEmpty())
                    return CmdPgSQL.GetString("SELECT khocpc FROM current.dmkhocp WHERE khocp = {0} LIMIT 1; ".toVFormat(makhocpORmattORmatx.toPgVAR()));
                return m_makhocpc; 
            }
        } 

        private v_LoaiKho m_loaikho = v_LoaiKho.KXD;
        /// <summary>
        /// Reads dmkhocp.loai once per instance. A result of "2" gives KhoLe, and any other result
        /// gives KhoChan; the choice selects the branch of xSQLNhapKho. After the first read the
        /// value stays, even if a createSQL call later replaces makhocpORmattORmatx.
        /// </summary>
        private v_LoaiKho loaikho
        {
            get
            {
                if (m_loaikho == v_LoaiKho.KXD)
                {
                    if (CmdPgSQL.GetString("SELECT loai FROM current.dmkhocp WHERE khocp={0} LIMIT 1".toVFormat(makhocpORmattORmatx.toPgVAR())) == "2")
                        m_loaikho = v_LoaiKho.KhoLe;
                    else
                        m_loaikho = v_LoaiKho.KhoChan; 
                }

                return m_loaikho;
            }
        }
        /// <summary>
        /// Raw SQL text pasted into "mahh IN (...)" by the condition builders, so callers pass an
        /// already formatted list of literals. Empty text drops the filter. Each
        /// createSQLRefeshTonKho* call sets it, and it stays in place for later property reads.
        /// </summary>
        private string arrMaHH = "";
        /// <summary>
        /// Lot mode. With Khong, every query emits an empty text solo, so the joins ignore lots and
        /// the generated UPDATEs carry no solo predicate. With Co, the solo column (null read as
        /// '') takes part in the joins and the UPDATE filters. It stays Khong unless a constructor
        /// passes it.
        /// </summary>
        private V_QuanlyKhoTheoLoHangHoa v_QuanlyKhoTheoLoHangHoa = V_QuanlyKhoTheoLoHangHoa.Khong;

        /// <summary>
        /// Takes the key and the period as given; the lot mode stays Khong.
        /// </summary>
        public ACheckTonKho(ELogin login, string makhocpORmattORmatx, string namkt, string thangkt)
        {
            this.makhocpORmattORmatx = makhocpORmattORmatx;
            this.namkt = namkt;
            this.thangkt = thangkt;
            this.login = login;
        }

        /// <summary>
        /// Same as the constructor above, with an explicit lot mode.
        /// </summary>
        public ACheckTonKho(ELogin login, string makhocpORmattORmatx, string namkt, string thangkt, V_QuanlyKhoTheoLoHangHoa v_QuanlyKhoTheoLoHangHoa)
        {
            this.makhocpORmattORmatx = makhocpORmattORmatx;
            this.namkt = namkt;
            this.thangkt = thangkt;
            this.login = login;
            this.v_QuanlyKhoTheoLoHangHoa = v_QuanlyKhoTheoLoHangHoa;
        }

        /// <summary>
        /// Takes the key, the year and the month from login.hosmedbc.makhocp, login.namlv and
        /// login.thanglv; the lot mode stays Khong.
        /// </summary>
        public ACheckTonKho(ELogin login)
        {
            makhocpORmattORmatx = login.hosmedbc.makhocp;
            namkt = login.namlv;
            thangkt = login.thanglv;
            this.login = login;
        }

        /// <summary>
        /// Same source as the constructor above, with an explicit lot mode.
        /// </summary>
        public ACheckTonKho(ELogin login, V_QuanlyKhoTheoLoHangHoa v_QuanlyKhoTheoLoHangHoa)
        {
            makhocpORmattORmatx = login.hosmedbc.makhocp;
            namkt = login.namlv;
            thangkt = login.thanglv;
            this.login = login;
            this.v_QuanlyKhoTheoLoHangHoa = v_QuanlyKhoTheoLoHangHoa;
        }

        /// <summary>
        /// Chooses the column that xSQLCondition and xSQLConditionWithoutMaHH compare with the key:
        /// KhoCP maps to khocp, KhoLe to khole and MaKH to makh.
        /// </summary>
        private enum v_ConditionKhoCP
        {
            KhoLe,
            KhoCP,
            MaKH
        }

        /// <summary>
        /// Plays the same role for xSQLConditionTT: MaDV maps to madv, TuTruc to tutruc and MaKH to
        /// makh.
        /// </summary>
        private enum v_ConditionTT
        {
            MaDV,
            TuTruc,
            MaKH
        }

        /// <summary>
        /// KXD means not yet looked up; loaikho replaces it on first read with KhoLe or KhoChan.
        /// </summary>
        private enum v_LoaiKho
        {
            KhoChan,
            KhoLe,
            KXD
        }

        /// <summary>
        /// Returns a WHERE fragment with no leading AND, so callers prefix it with "and". For KhoLe
        /// and key K1 it yields thangkt = month AND namkt = year AND COALESCE(khole,'') = K1, with
        /// each value rendered by toPgVAR, plus the mahh IN filter when arrMaHH is non-empty. The
        /// column name is written into the text as is, and the enum mapping is its only source
        /// here.
        /// </summary>
        private string xSQLCondition(v_ConditionKhoCP vConKhoCP)
        {
            var strKhoCP = "khocp";
            if (vConKhoCP == v_ConditionKhoCP.KhoCP) strKhoCP = "khocp";
            else if (vConKhoCP == v_ConditionKhoCP.KhoLe) strKhoCP = "khole";
            else if (vConKhoCP == v_ConditionKhoCP.MaKH) strKhoCP = "makh";

            var strWhere = "";
            strWhere += "     thangkt = {0} ".toVFormat(thangkt.toPgVAR());
            strWhere += " AND namkt = {0} ".toVFormat(namkt.toPgVAR());
            // COALESCE makes a null column equal to '', so an empty key would match rows that have
            // no value. The createSQL methods stop before that point by rejecting an empty key.
            strWhere += " AND COALESCE({0},'') = {1} ".toVFormat(strKhoCP, makhocpORmattORmatx.toPgVAR());
            if (arrMaHH.IsNotEmpty()) strWhere += " AND mahh IN ({0}) ".toVFormat(arrMaHH);

            return strWhere;
        }

        /// <summary>
        /// Identical to xSQLCondition except for the column map. The madv-level queries and updates
        /// of the TT and TX methods use it.
        /// </summary>
        private string xSQLConditionTT(v_ConditionTT vConTuTruc)
        {
            var strKhoCP = "madv";
            if (vConTuTruc == v_ConditionTT.MaDV) strKhoCP = "madv";
            else if (vConTuTruc == v_ConditionTT.TuTruc) strKhoCP = "tutruc";
            else if (vConTuTruc == v_ConditionTT.MaKH) strKhoCP = "makh";

            var strWhere = "";
            strWhere += "     thangkt = {0} ".toVFormat(thangkt.toPgVAR());
            strWhere += " AND namkt = {0} ".toVFormat(namkt.toPgVAR());
            strWhere += " AND COALESCE({0},'') = {1} ".toVFormat(strKhoCP, makhocpORmattORmatx.toPgVAR());
            if (arrMaHH.IsNotEmpty()) strWhere += " AND mahh IN ({0}) ".toVFormat(arrMaHH);

            return strWhere;
        }

        /// <summary>
        /// Unlike xSQLCondition, it compares the column directly without COALESCE, so rows where
        /// that column is null never match, and it leaves out the arrMaHH filter. The dain updates
        /// use it in the sohd subselect on current.chungtu, so the set of sohd values is not
        /// narrowed by item codes.
        /// </summary>
        private string xSQLConditionWithoutMaHH(v_ConditionKhoCP vConKhoCP)
        {
            var strKhoCP = "khocp";
            if (vConKhoCP == v_ConditionKhoCP.KhoCP) strKhoCP = "khocp";
            else if (vConKhoCP == v_ConditionKhoCP.KhoLe) strKhoCP = "khole";
            else if (vConKhoCP == v_ConditionKhoCP.MaKH) strKhoCP = "makh";

            var strWhere = "";
            strWhere += "     thangkt = {0} ".toVFormat(thangkt.toPgVAR());
            strWhere += " AND namkt = {0} ".toVFormat(namkt.toPgVAR());
            strWhere += " AND {0} = {1} ".toVFormat(strKhoCP, makhocpORmattORmatx.toPgVAR());

            return strWhere;
        }

        /// <summary>
        /// Returns a SELECT of store-level pstonkho groups whose summed nhap differs from the
        /// quantity recomputed from pshdxn. It gives one row per mahh, giavat, giaxuat, handung and
        /// solo, carrying the stored nhap and the recomputed thucnhap. Which pshdxn rows count
        /// depends on loaikho and, for KhoLe, on HOSSytem.GetThamSo("chenhlechgiathuoc"). Reading
        /// the property can therefore issue database lookups of its own.
        /// </summary>
        public string xSQLNhapKho
        {
            get
            {
                var sqlRefeshTonKho = "";

                // KhoChan branch, with five UNION ALL blocks summed per key. The third and fifth
                // blocks match the key on makh and the rest on khole; every block except the third
                // also skips rows with toatutruc = 1.
                if (loaikho==v_LoaiKho.KhoChan)
                {
                    sqlRefeshTonKho = "";
                    sqlRefeshTonKho += " select a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.nhap,b.thucnhap,a.solo ";
                    sqlRefeshTonKho += " from ( ";
                    sqlRefeshTonKho += "   select mahh,giavat,giaxuat,handung,current.isnull(sum(nhap),0) as nhap ";
                    // In Khong mode solo is the constant ''::text, so every a and b row carries an
                    // empty lot and the solo join condition always holds. In Co mode a null solo
                    // becomes '', so it can equal the coalesced solo on the other side.
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                    sqlRefeshTonKho += "   from current.pstonkho ";
                    sqlRefeshTonKho += "   where xoa     =  0";
                    // Only pstonkho rows with a null or empty madv are reconciled here. Rows that
                    // have a madv are handled by createSQLRefeshTonKhoTT and
                    // createSQLRefeshTonKhoTX.
                    sqlRefeshTonKho += "     and current.isnull(madv,'') = '' ";
                    sqlRefeshTonKho += "     and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                    sqlRefeshTonKho += "   group by mahh,giavat,giaxuat,handung,solo ";
                    sqlRefeshTonKho += " ) a ";
                    // The LEFT JOIN keeps stock groups that have no matching pshdxn rows. Their
                    // thucnhap comes back null, and the final WHERE treats it as 0, so a group
                    // with nhap 5 and nothing recomputed is reported with a null thucnhap.
                    sqlRefeshTonKho += " left join ( ";
                    sqlRefeshTonKho += "   select mahh,giavat,giaban,handung, current.isnull(sum(thucnhap),0) as thucnhap ";
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                    sqlRefeshTonKho += "   from ( ";
                    sqlRefeshTonKho += "       select mahh,giavat,giaban, coalesce(handung,'') as handung, current.isnull(sum(soluong),0) as thucnhap ";
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                    sqlRefeshTonKho += "       from current.pshdxn ";
                    sqlRefeshTonKho += "       where xoa  = 0  ";
                    sqlRefeshTonKho += "           and loaixn in ('ndt','nkp','ntx') ";
                    // toatutruc <> 1 is not true for a null toatutruc in SQL, so rows with a null
                    // toatutruc are left out of this block. xSQLTamNhap and xSQLThucXuat use
                    // coalesce(toatutruc,0) = 0 instead, which keeps such rows.
                    sqlRefeshTonKho += "           and toatutruc <> 1 ";
                    sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                    sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                    sqlRefeshTonKho += "   UNION ALL ";
                    sqlRefeshTonKho += "       select mahh,giavat,giaban, coalesce(handung,'') as handung, current.isnull(sum(soluong),0) as thucnhap ";
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                    sqlRefeshTonKho += "       from current.pshdxn ";
                    sqlRefeshTonKho += "       where xoa  = 0 ";
                    // 'nkt' and 'tto' rows count here only once dain = 1. The same codes with dain
                    // = 0 are what xSQLTamNhap sums into nhapchuain.
                    sqlRefeshTonKho += "           and loaixn in ('nkt','tto') and coalesce(dain,0) = 1 ";
                    sqlRefeshTonKho += "           and toatutruc <> 1 ";
                    sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                    sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                    sqlRefeshTonKho += "       union all ";
                    sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, current.isnull(sum(soluong),0) as thucnhap ";
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                    sqlRefeshTonKho += "       from current.pshdxn ";
                    sqlRefeshTonKho += "       where current.isnull(xoa,0) = 0 ";
                    // 'ntt' rows are matched where the key is their makh and must have nhanct = 1.
                    // This block has no toatutruc filter.
                    sqlRefeshTonKho += "         and loaixn  in ('ntt') and coalesce(nhanct,0) = 1 ";
                    sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.MaKH));
                    sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                    sqlRefeshTonKho += "   UNION ALL ";
                    sqlRefeshTonKho += "       select mahh,giavat,giaban, coalesce(handung,'') as handung, current.isnull(sum(soluong),0) as thucnhap ";
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                    sqlRefeshTonKho += "       from current.pshdxn ";
                    sqlRefeshTonKho += "       where   xoa  = 0 ";
                    sqlRefeshTonKho += "           and loaixn in ('nkt') and coalesce(toaxv,0) = 1 ";
                    sqlRefeshTonKho += "           and toatutruc <> 1 ";
                    sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                    sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                    sqlRefeshTonKho += "   union all ";
                    sqlRefeshTonKho += "       select mahh,giavat,giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                    sqlRefeshTonKho += "       from current.pshdxn ";
                    sqlRefeshTonKho += "       where   xoa  = 0 ";
                    // The fifth block also requires khochan to equal the khocpc returned by
                    // makhocpc, which runs its own query while the string is being built.
                    sqlRefeshTonKho += "           and nhanct  = 1 and toatutruc <> 1 ";
                    sqlRefeshTonKho += "           and loaixn in ('nkl','nls') ";
                    sqlRefeshTonKho += "           and khochan = {0} ".toVFormat(makhocpc.toPgVAR());
                    sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.MaKH));
                    sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                    sqlRefeshTonKho += " ) x ";
                    sqlRefeshTonKho += " group by mahh,giavat,giaban,handung,solo ";
                    // Join keys: the pstonkho giaxuat is paired with the pshdxn giaban, and
                    // handung and solo are compared with nulls read as ''. A group whose prices
                    // differ in any digit finds no partner and shows a null thucnhap.
                    sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaban ";
                    sqlRefeshTonKho += "    and current.isnull(a.handung,'') = current.isnull(b.handung,'') ";
                    sqlRefeshTonKho += "    and current.isnull(a.solo,'') = current.isnull(b.solo,'') ";
                    sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                    sqlRefeshTonKho += " ";
                    // Keeps only mismatches: a group with nhap 10 and thucnhap 12 is returned,
                    // while one with 12 and 12 is not. a.nhap needs no coalesce here because the
                    // inner sum already went through current.isnull.
                    sqlRefeshTonKho += "where a.nhap <> coalesce(thucnhap,0) ";
                    sqlRefeshTonKho += " ";
                }
                else
                {
                    // KhoLe path. When the chenhlechgiathuoc setting equals "1", the stored price
                    // used for matching switches from giaxuat to giakc, and a different set of
                    // pshdxn rows counts.
                    if (HOSSytem.GetThamSo("chenhlechgiathuoc") == "1")
                    {
                        sqlRefeshTonKho = "";
                        sqlRefeshTonKho += " select a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.nhap,b.thucnhap,a.solo ";
                        sqlRefeshTonKho += " from ( ";
                        sqlRefeshTonKho += "  select mahh,giavat,giakc as giaxuat,handung,current.isnull(sum(nhap),0) as nhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "  from current.pstonkho ";
                        sqlRefeshTonKho += "  where xoa     =  0 ";
                        sqlRefeshTonKho += "    and current.isnull(madv,'') = '' ";
                        sqlRefeshTonKho += "    and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                        sqlRefeshTonKho += "  group by mahh,giavat,giakc,handung,solo ";
                        sqlRefeshTonKho += " ) a ";
                        sqlRefeshTonKho += " left join ( ";
                        // Takes solo straight from x, where each block already produced '' or the
                        // coalesced lot. UNION ALL names its columns after the first block, so x
                        // exposes giakc; the giaban values of the later blocks are summed under
                        // giakc and renamed giaban here.
                        sqlRefeshTonKho += "  select mahh, giavat,giakc as giaban, handung, coalesce(sum(thucnhap),0) as thucnhap,solo ";
                        sqlRefeshTonKho += "  from ( ";
                        sqlRefeshTonKho += "       select mahh, giavat, giakc, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        // In this branch, 'xql' rows count only with tamin = 9 and are matched on
                        // khole. The default KhoLe branch instead takes 'xql' rows with nhanct =
                        // 1, matched on makh.
                        sqlRefeshTonKho += "       where loaixn  = 'xql' ";
                        sqlRefeshTonKho += "         and xoa  = 0 ";
                        sqlRefeshTonKho += "         and tamin   = 9 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giakc,handung,solo ";
                        sqlRefeshTonKho += "       UNION ALL ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  in ('nkt','tto') and coalesce(xoa,0) = 0 ";
                        sqlRefeshTonKho += "         and coalesce(dain,0) = 1 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "       UNION ALL ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  in ('nkt') and coalesce(toaxv,0) = 1 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "       UNION ALL ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  in ('nkp') and coalesce(xoa,0) = 0 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "   ) x ";
                        sqlRefeshTonKho += "  group by mahh, giavat, giaban, handung,solo ";
                        sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaban ";
                        sqlRefeshTonKho += "    and current.isnull(a.handung,'') = current.isnull(b.handung,'') ";
                        sqlRefeshTonKho += "    and current.isnull(a.solo,'') = current.isnull(b.solo,'') ";
                        sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                        sqlRefeshTonKho += " ";
                        sqlRefeshTonKho += " where a.nhap <> current.isnull(thucnhap,0) ";
                        sqlRefeshTonKho += " ";
                    }
                    else
                    {
                        // Default KhoLe path, with five blocks: 'xql' with nhanct = 1 on makh,
                        // 'nkp' on khole, 'nkt'/'tto' with dain = 1 on khole, 'ntt' with nhanct =
                        // 1 on makh, and 'nkt' with toaxv = 1 and noitru = 0 on khole. None of
                        // them filters on toatutruc.
                        sqlRefeshTonKho = "";
                        sqlRefeshTonKho += " select a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.nhap,b.thucnhap,a.solo ";
                        sqlRefeshTonKho += " from ( ";
                        sqlRefeshTonKho += "  select mahh,giavat,giaxuat,handung,current.isnull(sum(nhap),0) as nhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "  from current.pstonkho ";
                        sqlRefeshTonKho += "  where xoa     =  0 ";
                        sqlRefeshTonKho += "    and current.isnull(madv,'') = '' ";
                        sqlRefeshTonKho += "    and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                        sqlRefeshTonKho += "  group by mahh,giavat,giaxuat,handung,solo ";
                        sqlRefeshTonKho += " ) a ";
                        sqlRefeshTonKho += " left join ( ";
                        sqlRefeshTonKho += "  select mahh, giavat, giaban, handung, coalesce(sum(thucnhap),0) as thucnhap,solo ";
                        sqlRefeshTonKho += "  from ( ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  = 'xql' and xoa  = 0 and nhanct  = 1 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.MaKH));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "       union all ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  in ('nkp') and coalesce(xoa,0) = 0 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "       union all ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  in ('nkt','tto') and coalesce(xoa,0) = 0 ";
                        sqlRefeshTonKho += "         and coalesce(dain,0) = 1 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "       union all ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, current.isnull(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  in ('ntt') and coalesce(nhanct,0) = 1 ";
                        sqlRefeshTonKho += "         and current.isnull(xoa,0) = 0 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.MaKH));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "       union all ";
                        sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                        sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                        sqlRefeshTonKho += "       from current.pshdxn ";
                        sqlRefeshTonKho += "       where loaixn  in ('nkt') and coalesce(toaxv,0) = 1 ";
                        sqlRefeshTonKho += "         and coalesce(noitru,0) = 0 ";
                        sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                        sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                        sqlRefeshTonKho += "   ) x ";
                        sqlRefeshTonKho += "  group by mahh, giavat, giaban, handung,solo ";
                        sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaban ";
                        sqlRefeshTonKho += "    and coalesce(a.handung,'') = coalesce(b.handung,'') ";
                        sqlRefeshTonKho += "    and coalesce(a.solo,'') = coalesce(b.solo,'') ";
                        sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                        sqlRefeshTonKho += " ";
                        // Both sides are coalesced, so a stock group with a null nhap and no
                        // recomputed rows is not reported.
                        sqlRefeshTonKho += " where coalesce(a.nhap,0) <> coalesce(thucnhap,0) ";
                        sqlRefeshTonKho += " ";
                    }
                }

                return sqlRefeshTonKho;
            }
        }

        /// <summary>
        /// Returns store-level groups whose summed tamnhap differs from nhapchuain. nhapchuain is
        /// the sum of 'nkt' and 'tto' rows still at dain = 0, matched on khole, with toatutruc null
        /// or 0. Together with the dain = 1 blocks of xSQLNhapKho, this splits those codes between
        /// nhap and tamnhap by their dain flag.
        /// </summary>
        public string xSQLTamNhap
        {
            get
            { var sqlRefeshTonKho = "";

              sqlRefeshTonKho += " select a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.tamnhap,b.nhapchuain,a.solo ";
              sqlRefeshTonKho += " from ( ";
              sqlRefeshTonKho += "  select mahh,giavat,giaxuat,handung,coalesce(sum(tamnhap),0) as tamnhap ";
              sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
              sqlRefeshTonKho += "  from current.pstonkho ";
              sqlRefeshTonKho += "  where xoa     =  0 ";
              sqlRefeshTonKho += "    and coalesce(madv,'') = '' ";
              sqlRefeshTonKho += "    and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
              sqlRefeshTonKho += "  group by mahh,giavat,giaxuat,handung,solo ";
              sqlRefeshTonKho += " ) a ";
              sqlRefeshTonKho += " left join ( ";
              sqlRefeshTonKho += "  select mahh, giavat, giaban, handung, coalesce(sum(thucnhap),0) as nhapchuain ";
              sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
              sqlRefeshTonKho += "  from ( ";
              sqlRefeshTonKho += "       select mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
              sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
              sqlRefeshTonKho += "       from current.pshdxn ";
              sqlRefeshTonKho += "       where coalesce(toatutruc,0) = 0 ";
              sqlRefeshTonKho += "         and loaixn  in ('nkt','tto') and coalesce(xoa,0) = 0 ";
              sqlRefeshTonKho += "         and coalesce(dain,0) = 0 ";
              sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
              sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
              sqlRefeshTonKho += "   ) x ";
              sqlRefeshTonKho += "  group by mahh, giavat, giaban, handung,solo ";
              sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaban ";
              sqlRefeshTonKho += "    and current.isnull(a.handung,'') = current.isnull(b.handung,'') ";
              sqlRefeshTonKho += "    and current.isnull(a.solo,'') = current.isnull(b.solo,'') ";
              sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
              sqlRefeshTonKho += " where a.tamnhap <> current.isnull(nhapchuain,0) ";
              sqlRefeshTonKho += " ";

              return sqlRefeshTonKho;
            }
        }

        /// <summary>
        /// Returns store-level groups whose summed xuat differs from thucxuat. thucxuat is
        /// recomputed from three blocks matched on khole with toatutruc null or 0: eight loaixn
        /// codes with no further flag, 'xql' with tamin null or 0, and 'xbb' with dain = 1.
        /// </summary>
        public string xSQLThucXuat
        {
            get
            {
                var sqlRefeshTonKho = "";

                sqlRefeshTonKho += " select a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.xuat,b.thucxuat,a.solo ";
                sqlRefeshTonKho += " from ( ";
                sqlRefeshTonKho += "    select mahh,giavat,giaxuat,handung,current.isnull(sum(xuat),0) as xuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "    from current.pstonkho ";
                sqlRefeshTonKho += "    where xoa     =  0 ";
                sqlRefeshTonKho += "      and current.isnull(madv,'') = '' ";
                sqlRefeshTonKho += "      and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                sqlRefeshTonKho += "    group by mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) a ";
                sqlRefeshTonKho += " left join ( ";
                sqlRefeshTonKho += "    SELECT mahh,giavat,giaxuat,handung, SUM(thucxuat) AS thucxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "    FROM ( ";
                // giaban is renamed giaxuat in each block, so the join can compare a.giaxuat with
                // b.giaxuat directly.
                sqlRefeshTonKho += "       select mahh,giavat,giaban as giaxuat, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "       from current.pshdxn ";
                sqlRefeshTonKho += "       where loaixn in ('xbl','xkp','nkl','xhb','xkh','xtx','xtt','xth') ";
                sqlRefeshTonKho += "         and xoa     = 0 and coalesce(toatutruc,0) = 0 ";
                sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "       UNION ALL ";
                sqlRefeshTonKho += "       select mahh,giavat,giaban as giaxuat, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "       from current.pshdxn ";
                // Only 'xql' rows with tamin null or 0 count here, whereas the chenhlechgiathuoc
                // branch of xSQLNhapKho counts 'xql' rows with tamin = 9.
                sqlRefeshTonKho += "       where loaixn in ('xql') and coalesce(tamin,0) = 0 ";
                sqlRefeshTonKho += "         and xoa     = 0 and coalesce(toatutruc,0) = 0 ";
                sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "       UNION ALL ";
                sqlRefeshTonKho += "       select mahh,giavat,giaban as giaxuat, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "       from current.pshdxn ";
                sqlRefeshTonKho += "       where loaixn in ('xbb') and coalesce(dain,0) = 1 ";
                sqlRefeshTonKho += "         and xoa     = 0 and coalesce(toatutruc,0) = 0 ";
                sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "       group by  mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "    ) X ";
                sqlRefeshTonKho += "    GROUP BY mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaxuat ";
                // handung and solo are trimmed on both sides, so values that differ only by
                // surrounding spaces still pair up. The nhap queries do not trim.
                sqlRefeshTonKho += "        and trim(coalesce(a.handung,'')) = trim(coalesce(b.handung,'')) ";
                sqlRefeshTonKho += "        and trim(coalesce(a.solo,'')) = trim(coalesce(b.solo,'')) ";
                sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                sqlRefeshTonKho += " ";
                sqlRefeshTonKho += " where coalesce(a.xuat,0) <> coalesce(thucxuat,0) ";
                sqlRefeshTonKho += " ";

                return sqlRefeshTonKho;
            }
        }

        /// <summary>
        /// Returns store-level groups whose summed tamxuat differs from xuatchuain. xuatchuain is
        /// the sum of 'xbb' rows still at dain = 0, matched on khole, with toatutruc not 1. 'xbb'
        /// rows at dain = 1 count toward xuat through xSQLThucXuat instead.
        /// </summary>
        public string xSQLTamXuat
        {
            get
            {
                var sqlRefeshTonKho = "";

                sqlRefeshTonKho += " select a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.tamxuat,b.xuatchuain,a.solo ";
                sqlRefeshTonKho += " from ( ";
                sqlRefeshTonKho += "    select mahh,giavat,giaxuat,handung, coalesce(sum(tamxuat),0) as tamxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "    from current.pstonkho ";
                sqlRefeshTonKho += "    where xoa     =  0 ";
                sqlRefeshTonKho += "      and current.isnull(madv,'') = '' ";
                sqlRefeshTonKho += "     and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                sqlRefeshTonKho += "    group by mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) a ";
                sqlRefeshTonKho += " left join ( ";
                sqlRefeshTonKho += "    SELECT mahh,giavat,giaxuat,handung, SUM(xuatchuain) AS xuatchuain ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "    FROM ( ";
                sqlRefeshTonKho += "      select mahh,giavat,giaban as giaxuat, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as xuatchuain ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "      from current.pshdxn ";
                sqlRefeshTonKho += "      where loaixn in ('xbb') and coalesce(dain,0) = 0 ";
                sqlRefeshTonKho += "        and xoa     = 0 and toatutruc <> 1 ";
                sqlRefeshTonKho += "        and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "      group by  mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "   ) X ";
                sqlRefeshTonKho += "  GROUP BY mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaxuat ";
                sqlRefeshTonKho += "        and trim(coalesce(a.handung,'')) = trim(coalesce(b.handung,'')) ";
                sqlRefeshTonKho += "        and trim(coalesce(a.solo,'')) = trim(coalesce(b.solo,'')) ";
                sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                sqlRefeshTonKho += " ";
                sqlRefeshTonKho += " where coalesce(a.tamxuat,0) <> coalesce(xuatchuain,0) ";
                sqlRefeshTonKho += " ";

                return sqlRefeshTonKho;
            }
        }

        /// <summary>
        /// Produces, but does not execute, one script that realigns the store-level pstonkho rows
        /// for the key and the period. It runs four SELECTs in turn (nhap, tamnhap, xuat, tamxuat)
        /// against the data as it stands and emits one UPDATE per mismatched group; between the
        /// xuat and tamxuat passes it appends the dain flag updates, and it ends with the null
        /// fixes. Because nothing runs until the caller executes the script, the tamxuat SELECT
        /// sees the dain values from before the dain updates placed ahead of it.
        /// </summary>
        public string createSQLRefeshTonKho(string arrMaHH, string makhocpORmattORmatx = "")
        {
            try
            {
                // arrMaHH is stored before any property is read, because the properties build
                // their WHERE clauses from the field, not from this argument.
                this.arrMaHH = arrMaHH;
                if (makhocpORmattORmatx.IsNotEmpty()) this.makhocpORmattORmatx = makhocpORmattORmatx;

                // On an empty key, month or year, a warning is shown and "" is returned. A call
                // that passes these checks always returns text, because the null-fix updates at
                // the end are appended unconditionally.
                if (this.makhocpORmattORmatx.IsEmpty()) { XMsgBox.Warn("Mã kho cấp phát không thể rỗng."); return ""; }
                if (thangkt.IsEmpty()) { XMsgBox.Warn("Tháng kế toán không thể rỗng."); return ""; }
                if (namkt.IsEmpty()) { XMsgBox.Warn("Năm kế toán không thể rỗng."); return ""; }
                
                var sqlRefeshTonKho = "";
                
                // Reading xSQLNhapKho here triggers the dmkhocp lookup behind loaikho on the
                // instance's first call.
                var dtbNhapKho = CmdPgSQL.GetDataTable(xSQLNhapKho);
                if (dtbNhapKho.IsNotNull() && dtbNhapKho.IsRowCountGreater0())
                {
                    foreach (DataRow dr in dtbNhapKho.Rows)
                    {
                        // Every statement is framed by semicolons before and after, so the script
                        // contains runs such as ";;" that form empty statements between the real
                        // ones.
                        sqlRefeshTonKho += ";";
                        // Both branches write the recomputed nhap and set toncuoi = tondau + nhap
                        // - xuat in one statement. For example, tondau 4, thucnhap 10 and xuat 3
                        // leave the row with nhap 10 and toncuoi 11. The branches differ only in
                        // using current.isnull or coalesce around the values.
                        if (HOSSytem.GetThamSo("chenhlechgiathuoc") == "1")
                        {
                            sqlRefeshTonKho += " update current.pstonkho set ";
                            sqlRefeshTonKho += "   nhap    = current.isnull({0},0), ".toVFormat(dr["thucnhap"].toDecimal());
                            sqlRefeshTonKho += "   toncuoi = current.isnull(tondau,0) + current.isnull({0},0) - current.isnull(xuat,0) ".toVFormat(dr["thucnhap"].toDecimal());
                        }
                        else
                        {
                            sqlRefeshTonKho += " update current.pstonkho set ";
                            sqlRefeshTonKho += "   nhap    = {0}, ".toVFormat(dr["thucnhap"].toDecimal());
                            sqlRefeshTonKho += "   toncuoi = coalesce(tondau,0) + {0} - coalesce(xuat,0) ".toVFormat(dr["thucnhap"].toDecimal());
                        }

                        // The WHERE repeats the group key from the SELECT row. Outside Co mode
                        // there is no solo predicate, so the update reaches every lot row that
                        // shares that mahh, those prices and that handung.
                        sqlRefeshTonKho += " where coalesce(madv,'') = '' ";
                        sqlRefeshTonKho += "   and mahh    = {0} ".toVFormat(dr["mahh"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and giavat  = {0} ".toVFormat(dr["giavat"].toDecimal());
                        sqlRefeshTonKho += "   and giaxuat = {0} ".toVFormat(dr["giaxuat"].toDecimal());
                        sqlRefeshTonKho += "   and coalesce(handung,'') = {0} ".toVFormat(dr["handung"].toVString().toPgVAR());
                        if (v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Co)
                            sqlRefeshTonKho += "   and coalesce(solo,'') = {0} ".toVFormat(dr["solo"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and xoa     = 0 ";
                        // The khocp condition adds back the period, the key and the arrMaHH
                        // filter, which limits the update to rows within them.
                        sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                        
                        sqlRefeshTonKho += ";";
                    }
                }
                
                // tamnhap is overwritten with nhapchuain while toncuoi is left as is; tamnhap
                // plays no part in the toncuoi formulas of this script.
                var dtbTamNhap = CmdPgSQL.GetDataTable(xSQLTamNhap);
                foreach (DataRow dr in dtbTamNhap.Rows)
                {
                    sqlRefeshTonKho += ";";

                    sqlRefeshTonKho += " update current.pstonkho set tamnhap = coalesce({0},0)   ".toVFormat(dr["nhapchuain"].toDecimal());
                    sqlRefeshTonKho += " where current.isnull(madv,'') = '' and xoa     = 0 ";
                    sqlRefeshTonKho += "   and mahh    = {0} ".toVFormat(dr["mahh"].toVString().toPgVAR());
                    sqlRefeshTonKho += "   and COALESCE(handung,'')    = {0} ".toVFormat(dr["handung"].toVString().toPgVAR());
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Co ? "   and COALESCE(solo,'')    = {0} ".toVFormat(dr["solo"].toVString().toPgVAR()) : "";
                    sqlRefeshTonKho += "   and giavat  = {0} ".toVFormat(dr["giavat"].toDecimal());
                    sqlRefeshTonKho += "   and giaxuat = {0} ".toVFormat(dr["giaxuat"].toDecimal());
                    sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                    sqlRefeshTonKho += "; ";
                }

                // These xuat updates follow the nhap updates in the script, and their toncuoi
                // expression reads the nhap column when it executes. A group fixed in both passes
                // therefore uses the corrected nhap: tondau 4, nhap corrected to 10 and thucxuat 6
                // give toncuoi 8.
                var dtbThucXuat = CmdPgSQL.GetDataTable(xSQLThucXuat);
                if (dtbThucXuat.IsNotNull() && dtbThucXuat.IsRowCountGreater0())
                {
                    foreach (DataRow dr in dtbThucXuat.Rows)
                    {
                        sqlRefeshTonKho += ";";

                        sqlRefeshTonKho += " update current.pstonkho set ";
                        sqlRefeshTonKho += "   xuat    = {0}, ".toVFormat(dr["thucxuat"].toDecimal());
                        sqlRefeshTonKho += "   toncuoi = coalesce(tondau,0) + coalesce(nhap,0) - {0} ".toVFormat(dr["thucxuat"].toDecimal());

                        sqlRefeshTonKho += " where current.isnull(madv,'') = ''  and xoa     = 0 ";
                        sqlRefeshTonKho += "   and mahh    = {0} ".toVFormat(dr["mahh"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and coalesce(handung,'') = {0} ".toVFormat(dr["handung"].toVString().toPgVAR());
                        if (v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Co)
                            sqlRefeshTonKho += "   and coalesce(solo,'') = {0} ".toVFormat(dr["solo"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and coalesce(giavat,0)  = {0} ".toVFormat(dr["giavat"].toDecimal());
                        sqlRefeshTonKho += "   and coalesce(giaxuat,0) = {0} ".toVFormat(dr["giaxuat"].toDecimal());
                        sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                        sqlRefeshTonKho += "; ";
                    }
                }
                
                // Four flag updates follow. This one sets dain = 1 on 'xbl' pshdxn rows still at
                // dain = 0 whose sohd appears on a current.chungtu row of the same code with dain
                // = 1, which copies the flag from chungtu to the rows. The rows are filtered on
                // khole with the item filter, while the chungtu subselect uses
                // xSQLConditionWithoutMaHH.
                sqlRefeshTonKho += ";";
                sqlRefeshTonKho += " update current.pshdxn set dain = 1 ";
                sqlRefeshTonKho += " where xoa     = 0 ";
                sqlRefeshTonKho += "   and loaixn in ('xbl') ";
                sqlRefeshTonKho += "   and dain    = 0 ";
                sqlRefeshTonKho += "   and coalesce(toatutruc,0) = 0 ";
                sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "   and sohd in ( ";
                sqlRefeshTonKho += "         select sohd from current.chungtu ";
                sqlRefeshTonKho += "         where xoa     = 0 and loaixn in ('xbl') ";
                sqlRefeshTonKho += "           and dain    = 1 ";
                sqlRefeshTonKho += "           and coalesce(toatutruc,0)   = 0 ";
                sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLConditionWithoutMaHH(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "         ) ";
                sqlRefeshTonKho += "; ";
                // Same copy of dain = 1 from current.chungtu, applied to 'xbb' rows.
                sqlRefeshTonKho += ";";
                sqlRefeshTonKho += " update current.pshdxn set dain = 1 ";
                sqlRefeshTonKho += " where xoa     = 0 ";
                sqlRefeshTonKho += "   and loaixn in ('xbb') ";
                sqlRefeshTonKho += "   and dain    = 0 ";
                sqlRefeshTonKho += "   and coalesce(toatutruc,0) = 0 ";
                sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "   and sohd in ( ";
                sqlRefeshTonKho += "         select sohd from current.chungtu ";
                sqlRefeshTonKho += "         where xoa     = 0 and loaixn in ('xbb') ";
                sqlRefeshTonKho += "           and dain    = 1 ";
                sqlRefeshTonKho += "           and coalesce(toatutruc,0)   = 0 ";
                sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLConditionWithoutMaHH(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "         ) ";
                sqlRefeshTonKho += "; ";
                // Same copy of dain = 1 from current.chungtu, applied to 'nkt' rows.
                sqlRefeshTonKho += "; ";
                sqlRefeshTonKho += " update current.pshdxn set dain = 1 ";
                sqlRefeshTonKho += " where xoa     = 0 ";
                sqlRefeshTonKho += "   and loaixn in ('nkt')  ";
                sqlRefeshTonKho += "   and dain    = 0 ";
                sqlRefeshTonKho += "   and coalesce(toatutruc,0) = 0 ";
                sqlRefeshTonKho += "    and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "   and sohd in ( ";
                sqlRefeshTonKho += "         select sohd from current.chungtu ";
                sqlRefeshTonKho += "         where xoa     = 0 and loaixn in ('nkt') ";
                sqlRefeshTonKho += "           and dain    = 1 ";
                sqlRefeshTonKho += "           and coalesce(toatutruc,0)   = 0 ";
                sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLConditionWithoutMaHH(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "         ) ";
                sqlRefeshTonKho += "; ";
                // Sets dain = 2 on 'xbb' rows still at 0 whose sohd matches an 'nkt' chungtu row
                // with dain = 2. It runs after the 'xbb' dain = 1 update, so rows that statement
                // already moved to 1 no longer satisfy dain = 0 here.
                sqlRefeshTonKho += "; ";
                sqlRefeshTonKho += " update current.pshdxn set dain = 2 ";
                sqlRefeshTonKho += " where xoa     = 0 ";
                sqlRefeshTonKho += "   and loaixn in ('xbb')  ";
                sqlRefeshTonKho += "   and dain    = 0 ";
                sqlRefeshTonKho += "   and coalesce(toatutruc,0) = 0 ";
                sqlRefeshTonKho += "    and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "   and sohd in ( ";
                sqlRefeshTonKho += "         select sohd from current.chungtu ";
                sqlRefeshTonKho += "         where xoa     = 0 and loaixn in ('nkt') ";
                sqlRefeshTonKho += "           and dain    = 2 ";
                sqlRefeshTonKho += "           and coalesce(toatutruc,0)   = 0 ";
                sqlRefeshTonKho += "           and {0} ".toVFormat(xSQLConditionWithoutMaHH(v_ConditionKhoCP.KhoLe));
                sqlRefeshTonKho += "         ) ";
                sqlRefeshTonKho += " ;";
                
                // tamxuat is overwritten with xuatchuain, and toncuoi is not touched. Rows are
                // matched on coalesced prices and, in Co mode, on solo.
                var dtbTamXuat = CmdPgSQL.GetDataTable(xSQLTamXuat);
                foreach (DataRow dr in dtbTamXuat.Rows)
                {
                    sqlRefeshTonKho += ";";

                    sqlRefeshTonKho += " update current.pstonkho set tamxuat = coalesce({0},0)   ".toVFormat(dr["xuatchuain"].toDecimal());
                    sqlRefeshTonKho += " where current.isnull(madv,'') = '' and xoa     = 0 ";
                    sqlRefeshTonKho += "   and mahh    = {0} ".toVFormat(dr["mahh"].toVString().toPgVAR());
                    sqlRefeshTonKho += "   and current.isnull(handung,'') = {0} ".toVFormat(dr["handung"].toVString().toPgVAR());
                    sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Co ? "   and current.isnull(solo,'') = {0} ".toVFormat(dr["solo"].toVString().toPgVAR()) : "";
                    sqlRefeshTonKho += "   and coalesce(giavat,0)  = {0} ".toVFormat(dr["giavat"].toDecimal());
                    sqlRefeshTonKho += "   and coalesce(giaxuat,0) = {0} ".toVFormat(dr["giaxuat"].toDecimal());
                    sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                    sqlRefeshTonKho += " ;";
                }


                // Final pass over every store-level row of the key and the period. A null tondau,
                // xuat or nhap becomes 0, and a null toncuoi becomes tondau + nhap - xuat. toncuoi
                // comes last so that it reads the zeros just written: a row with tondau null, nhap
                // 5, xuat 2 and toncuoi null ends with 0, 5, 2 and 3.
                var strCol = new List<string>() { "tondau", "xuat", "nhap", "toncuoi" };

                foreach (var vv in strCol)
                {
                    sqlRefeshTonKho += ";";

                    if (vv.forceEqual("toncuoi"))
                        sqlRefeshTonKho += " UPDATE current.pstonkho SET {0} = COALESCE(tondau,0) + COALESCE(nhap,0) - COALESCE(xuat,0) ".toVFormat(vv); 
                    else
                        sqlRefeshTonKho += " UPDATE current.pstonkho SET {0} = 0 ".toVFormat(vv);

                    sqlRefeshTonKho += " WHERE  COALESCE(xoa,0) = 0  ";
                    sqlRefeshTonKho += "        AND COALESCE(madv,'') = ''  ";
                    // Coalescing to -999999999 and comparing with the same number selects rows
                    // where the column is null, and also any row that holds exactly that value.
                    sqlRefeshTonKho += "        AND COALESCE({0},-999999999) = -999999999 ".toVFormat(vv);
                    sqlRefeshTonKho += "        AND {0} ".toVFormat(xSQLCondition(v_ConditionKhoCP.KhoCP));
                    
                    sqlRefeshTonKho += ";";
                }

                return sqlRefeshTonKho;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the SELECTs, is rethrown through newException
                // with the method and arrMaHH attached. The warning paths above return instead of
                // throwing.
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { arrMaHH });
            }
        }

        /// <summary>
        /// Returns madv-level pstonkho groups (khocp null or empty, key matched on madv) whose nhap
        /// differs from the recomputed thucnhap. The recomputed side sums 'xtt' rows with nhanct =
        /// 1 where the key is the makh, and 'ttt' rows where the key is the tutruc. Both are
        /// reported under madv, so the join can include a.madv = b.madv.
        /// </summary>
        public string xSQLNhapKhoTT
        {
            get
            {
                var sqlRefeshTonKho = "";
                sqlRefeshTonKho += " select a.madv, a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.nhap,b.thucnhap,a.solo ";
                sqlRefeshTonKho += " from ( ";
                sqlRefeshTonKho += "   select madv,mahh,giavat,giaxuat,handung,current.isnull(sum(nhap),0) as nhap ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "   from current.pstonkho ";
                sqlRefeshTonKho += "   where coalesce(khocp,'')  = '' ";
                sqlRefeshTonKho += "     and xoa     =  0 ";
                sqlRefeshTonKho += "     and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaDV));
                sqlRefeshTonKho += "   group by madv,mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) a ";
                sqlRefeshTonKho += " left join ( ";
                sqlRefeshTonKho += "   select  madv, mahh,giavat,giaban,handung, current.isnull(sum(thucnhap),0) as thucnhap ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "   from ( ";
                sqlRefeshTonKho += "       select makh as madv, mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "       from current.pshdxn ";
                sqlRefeshTonKho += "       where loaixn in ('xtt') ";
                sqlRefeshTonKho += "         and xoa  = 0 and nhanct = 1 ";
                sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaKH));
                sqlRefeshTonKho += "       group by  makh, mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "       UNION ALL ";
                // The first UNION branch names the column madv, so the tutruc values of this
                // branch are summed under madv in x.
                sqlRefeshTonKho += "       select tutruc, mahh, giavat, giaban, coalesce(handung,'') as handung, coalesce(sum(soluong),0) as thucnhap ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "       from current.pshdxn ";
                sqlRefeshTonKho += "       where loaixn in ('ttt') ";
                sqlRefeshTonKho += "         and xoa     = 0 ";
                sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.TuTruc));
                sqlRefeshTonKho += "       group by  tutruc, mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "   ) x ";
                sqlRefeshTonKho += " group by madv, mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaban ";
                sqlRefeshTonKho += "    and coalesce(a.handung,'') = coalesce(b.handung,'') ";
                sqlRefeshTonKho += "    and coalesce(a.solo,'') = coalesce(b.solo,'') ";
                sqlRefeshTonKho += "    and a.madv = b.madv ";
                sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                sqlRefeshTonKho += " where coalesce(a.nhap,0) <> coalesce(thucnhap,0) ";
                sqlRefeshTonKho += " ";

                return sqlRefeshTonKho;
            }
        }

        /// <summary>
        /// Returns madv-level groups whose xuat differs from thucxuat, summed from 'ntt' rows and
        /// from 'xbb' rows with toatutruc = 1, both matched on tutruc. These 'xbb' rows are the
        /// ones that the store-level xuat and tamxuat queries leave out.
        /// </summary>
        public string xSQLXuatKhoTT
        {
            get
            {
                var sqlRefeshTonKho = "";

                sqlRefeshTonKho += " select a.madv, a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.xuat,b.thucxuat,a.solo ";
                sqlRefeshTonKho += " from ( ";
                sqlRefeshTonKho += "    select madv,mahh,giavat,giaxuat,handung,current.isnull(sum(xuat),0) as xuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "    from current.pstonkho ";
                sqlRefeshTonKho += "    where coalesce(khocp,'') = '' ";
                sqlRefeshTonKho += "      and xoa     =  0 ";
                sqlRefeshTonKho += "      and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaDV));
                sqlRefeshTonKho += "    group by madv,mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) a ";
                sqlRefeshTonKho += " left join ( ";
                sqlRefeshTonKho += "   SELECT tutruc as madv, mahh,giavat,giaxuat,handung,SUM(thucxuat) AS thucxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "   FROM ( ";
                sqlRefeshTonKho += "    select tutruc, mahh,giavat,giaban as giaxuat,coalesce(handung,'') as handung,";
                sqlRefeshTonKho += "           current.isnull(sum(soluong),0) as thucxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "    from current.pshdxn ";
                sqlRefeshTonKho += "    where loaixn  IN ('ntt') ";
                sqlRefeshTonKho += "      and xoa       = 0 ";
                sqlRefeshTonKho += "      and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.TuTruc));
                sqlRefeshTonKho += "    group by  tutruc, mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "    UNION ALL ";
                sqlRefeshTonKho += "    SELECT tutruc, mahh,giavat,giaban as giaxuat,current.isnull(handung,'') as handung,current.isnull(sum(soluong),0) as thucxuat ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "    from current.pshdxn ";
                sqlRefeshTonKho += "    where loaixn  IN ('xbb') ";
                sqlRefeshTonKho += "      and xoa       = 0 and toatutruc = 1 ";
                sqlRefeshTonKho += "      and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.TuTruc));
                sqlRefeshTonKho += "    group by  tutruc, mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += "   ) X ";
                sqlRefeshTonKho += "   GROUP BY tutruc, mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaxuat ";
                sqlRefeshTonKho += "     and trim(current.isnull(a.handung,'')) = trim(current.isnull(b.handung,'')) ";
                sqlRefeshTonKho += "     and trim(current.isnull(a.solo,'')) = trim(current.isnull(b.solo,'')) ";
                sqlRefeshTonKho += "     and a.madv = b.madv ";
                sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                sqlRefeshTonKho += " where coalesce(a.xuat,0) <> current.isnull(thucxuat,0) ";
                sqlRefeshTonKho += " ";

                return sqlRefeshTonKho;
            }
        }

        /// <summary>
        /// madv-level counterpart of createSQLRefeshTonKho. It runs xSQLNhapKhoTT and then
        /// xSQLXuatKhoTT and emits one UPDATE per mismatch, nhap first and xuat second, so the
        /// toncuoi of the xuat pass reads the corrected nhap when the script runs. It has no dain
        /// or null-fix steps, so it returns "" when both SELECTs find nothing.
        /// </summary>
        public string createSQLRefeshTonKhoTT(string arrMaHH, string makhocpORmattORmatx = "")
        {
            try
            {
                this.arrMaHH = arrMaHH;
                if (makhocpORmattORmatx.IsNotEmpty()) this.makhocpORmattORmatx = makhocpORmattORmatx;

                if (this.makhocpORmattORmatx.IsEmpty()) { XMsgBox.Warn("Mã kho cấp phát không thể rỗng."); return ""; }
                if (thangkt.IsEmpty()) { XMsgBox.Warn("Tháng kế toán không thể rỗng."); return ""; }
                if (namkt.IsEmpty()) { XMsgBox.Warn("Năm kế toán không thể rỗng."); return ""; }

                var sqlRefeshTonKho = "";

                var dtbNhapKho = CmdPgSQL.GetDataTable(xSQLNhapKhoTT);
                if (dtbNhapKho.IsNotNull() && dtbNhapKho.IsRowCountGreater0())
                {
                    foreach (DataRow dr in dtbNhapKho.Rows)
                    {
                        sqlRefeshTonKho += ";";
                        sqlRefeshTonKho += " update current.pstonkho set ";
                        sqlRefeshTonKho += "   nhap    = coalesce({0},0), ".toVFormat(dr["thucnhap"].toDecimal());
                        sqlRefeshTonKho += "   toncuoi = coalesce(tondau,0) + coalesce({0},0) - coalesce(xuat,0) ".toVFormat(dr["thucnhap"].toDecimal());

                        // This filter has no madv = '' or khocp predicate. The madv condition from
                        // xSQLConditionTT is what limits the update, comparing madv with the key
                        // itself.
                        sqlRefeshTonKho += " where xoa     = 0 ";
                        sqlRefeshTonKho += "   and mahh    = {0} ".toVFormat(dr["mahh"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and coalesce(handung,'')    = {0} ".toVFormat(dr["handung"].toVString().toPgVAR());
                        if (v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Co)
                            sqlRefeshTonKho += "   and coalesce(solo,'')    = {0} ".toVFormat(dr["solo"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and giavat  = {0} ".toVFormat(dr["giavat"].toDecimal());
                        sqlRefeshTonKho += "   and giaxuat = {0} ".toVFormat(dr["giaxuat"].toDecimal());
                        sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaDV));

                        sqlRefeshTonKho += ";";
                    }
                }

                var dtbThucXuat = CmdPgSQL.GetDataTable(xSQLXuatKhoTT);
                if (dtbThucXuat.IsNotNull() && dtbThucXuat.IsRowCountGreater0())
                {
                    foreach (DataRow dr in dtbThucXuat.Rows)
                    {
                        sqlRefeshTonKho += ";";

                        sqlRefeshTonKho += " update current.pstonkho set ";
                        sqlRefeshTonKho += "   xuat    = current.isnull({0},0), ".toVFormat(dr["thucxuat"].toDecimal());
                        sqlRefeshTonKho += "   toncuoi = current.isnull(tondau,0) + current.isnull(nhap,0) - current.isnull({0},0) ".toVFormat(dr["thucxuat"].toDecimal());

                        sqlRefeshTonKho += " where xoa     = 0 ";
                        sqlRefeshTonKho += "   and mahh    = {0} ".toVFormat(dr["mahh"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and coalesce(handung,'')    = {0} ".toVFormat(dr["handung"].toVString().toPgVAR());
                        if (v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Co)
                            sqlRefeshTonKho += "   and coalesce(solo,'')    = {0} ".toVFormat(dr["solo"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and giavat  = {0} ".toVFormat(dr["giavat"].toDecimal());
                        sqlRefeshTonKho += "   and giaxuat = {0} ".toVFormat(dr["giaxuat"].toDecimal());
                        sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaDV));
                        sqlRefeshTonKho += ";";
                    }
                }

                return sqlRefeshTonKho;
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { arrMaHH });
            }
        }

        /// <summary>
        /// Despite its name, this returns an nhap comparison: madv-level groups whose nhap differs
        /// from the sum of 'xtx' rows where the key is the makh, reported under madv.
        /// </summary>
        public string xSQLXuatKhoTX
        {
            get
            {
                var sqlRefeshTonKho = "";
                sqlRefeshTonKho += " select a.madv, a.mahh,c.tenhh,c.dvt,a.giavat,a.giaxuat,a.handung,a.nhap,b.thucnhap,a.solo ";
                sqlRefeshTonKho += " from ( ";
                sqlRefeshTonKho += "   select madv,mahh,giavat,giaxuat,handung,current.isnull(sum(nhap),0) as nhap ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "   from current.pstonkho ";
                sqlRefeshTonKho += "   where coalesce(khocp,'')  = '' ";
                sqlRefeshTonKho += "     and xoa     =  0 ";
                sqlRefeshTonKho += "     and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaDV));
                sqlRefeshTonKho += "   group by madv,mahh,giavat,giaxuat,handung,solo ";
                sqlRefeshTonKho += " ) a ";
                sqlRefeshTonKho += " left join ( ";
                sqlRefeshTonKho += "   select madv,mahh,giavat,giaban,coalesce(handung,'') as handung, current.isnull(sum(thucnhap),0) as thucnhap,solo ";
                sqlRefeshTonKho += "   from ( ";
                sqlRefeshTonKho += "       select makh as madv,mahh,giavat,giaban,coalesce(handung,'') as handung, current.isnull(sum(soluong),0) as thucnhap ";
                sqlRefeshTonKho += v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Khong ? " , ''::text AS solo " : " , COALESCE(solo,'') AS solo ";
                sqlRefeshTonKho += "       from current.pshdxn ";
                sqlRefeshTonKho += "       where loaixn  IN ('xtx') ";
                sqlRefeshTonKho += "         and xoa  = 0 ";
                sqlRefeshTonKho += "         and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaKH));
                sqlRefeshTonKho += "       group by  makh,mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += " ) x ";
                sqlRefeshTonKho += " group by madv, mahh,giavat,giaban,handung,solo ";
                sqlRefeshTonKho += " ) b on a.mahh = b.mahh and a.giavat = b.giavat and a.giaxuat = b.giaban ";
                sqlRefeshTonKho += "    and current.isnull(a.handung,'') = current.isnull(b.handung,'') ";
                sqlRefeshTonKho += "    and current.isnull(a.solo,'') = current.isnull(b.solo,'') ";
                sqlRefeshTonKho += "    and a.madv = b.madv ";
                sqlRefeshTonKho += " left join current.dmthuoc c on a.mahh = c.mahh ";
                sqlRefeshTonKho += " ";
                sqlRefeshTonKho += "where a.nhap <> current.isnull(thucnhap,0) ";
                sqlRefeshTonKho += " ";

                return sqlRefeshTonKho;
            }
        }

        /// <summary>
        /// Runs xSQLXuatKhoTX and emits one nhap/toncuoi UPDATE per mismatch, filtered on madv
        /// through xSQLConditionTT. It returns "" when nothing differs. Both this script and the
        /// one from createSQLRefeshTonKhoTT write nhap on madv-level rows, so whichever script is
        /// executed later sets the final value.
        /// </summary>
        public string createSQLRefeshTonKhoTX(string arrMaHH, string makhocpORmattORmatx = "")
        {
            try
            {
                this.arrMaHH = arrMaHH;
                if (makhocpORmattORmatx.IsNotEmpty()) this.makhocpORmattORmatx = makhocpORmattORmatx;

                if (this.makhocpORmattORmatx.IsEmpty()) { XMsgBox.Warn("Mã kho cấp phát không thể rỗng."); return ""; }
                if (thangkt.IsEmpty()) { XMsgBox.Warn("Tháng kế toán không thể rỗng."); return ""; }
                if (namkt.IsEmpty()) { XMsgBox.Warn("Năm kế toán không thể rỗng."); return ""; }

                var sqlRefeshTonKho = "";

                var dtbNhapKho = CmdPgSQL.GetDataTable(xSQLXuatKhoTX);
                if (dtbNhapKho.IsNotNull() && dtbNhapKho.IsRowCountGreater0())
                {
                    foreach (DataRow dr in dtbNhapKho.Rows)
                    {
                        sqlRefeshTonKho += ";";
                        sqlRefeshTonKho += " update current.pstonkho set ";
                        sqlRefeshTonKho += "   nhap    = coalesce({0},0), ".toVFormat(dr["thucnhap"].toDecimal());
                        sqlRefeshTonKho += "   toncuoi = coalesce(tondau,0) + coalesce({0},0) - coalesce(xuat,0) ".toVFormat(dr["thucnhap"].toDecimal());

                        sqlRefeshTonKho += " where xoa     = 0 ";
                        sqlRefeshTonKho += "   and mahh    = {0} ".toVFormat(dr["mahh"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and coalesce(handung,'')    = {0} ".toVFormat(dr["handung"].toVString().toPgVAR());
                        if (v_QuanlyKhoTheoLoHangHoa == V_QuanlyKhoTheoLoHangHoa.Co)
                            sqlRefeshTonKho += "   and coalesce(solo,'')    = {0} ".toVFormat(dr["solo"].toVString().toPgVAR());
                        sqlRefeshTonKho += "   and giavat  = {0} ".toVFormat(dr["giavat"].toDecimal());
                        sqlRefeshTonKho += "   and giaxuat = {0} ".toVFormat(dr["giaxuat"].toDecimal());
                        sqlRefeshTonKho += "   and {0} ".toVFormat(xSQLConditionTT(v_ConditionTT.MaDV));

                        sqlRefeshTonKho += ";";
                    }
                }

                return sqlRefeshTonKho;
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { arrMaHH });
            }
        }

        /// <summary>
        /// Builds the WHERE clause that selects one document's pshdxn rows: xoa = 0 plus equality
        /// on sohd, loaixn, mabn, makh, ngayhd, thangkt, namkt and khole, each written from the
        /// object by ofSQLColAndValue. refeshChungTu reuses the same clause on current.chungtu.
        /// </summary>
        private string createSQLWherePshdxn(pshdxn pshdxn)
        {
            try
            {
                var result = ""; 
                result += " WHERE xoa = 0 ";
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.sohd));
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.loaixn));
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.mabn));
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.makh));
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.ngayhd));
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.thangkt));
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.namkt));
                result += "   AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.khole));

                return result;
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { pshdxn });
            }
        } 
        
        /// <summary>
        /// Packs the arguments into a pshdxn and hands it to the overload below. ngayhd is part of
        /// the match that createSQLWherePshdxn builds.
        /// </summary>
        public void refeshChungTu(string sohd, string loaixn, DateTime ngayhd, string mabn, string makh, string thangkt, string namkt, string khole)
        {
            try
            {
                var pshdxn = new pshdxn() { sohd = sohd, ngayhd = ngayhd, loaixn = loaixn, mabn = mabn, makh = makh,
                                            thangkt = thangkt, namkt = namkt, khole = khole };

                refeshChungTu(pshdxn);
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { sohd, loaixn, ngayhd, mabn, makh });
            }
        }

        /// <summary>
        /// Works in two steps. First, every matching row gets thanhtien = giaban * soluong and
        /// tienvat = giavat * soluong, rounded to 2 decimals, and RETURNING * hands the rows back.
        /// Then their sums, rounded to whole units away from zero, are written to the matching
        /// current.chungtu row; rows of 10.25 and 5.30 give 15.55, stored as 16. Nothing happens
        /// when pshdxn is null, sohd is empty or no row matched.
        /// </summary>
        public void refeshChungTu(pshdxn pshdxn)
        {
            try
            {
                if (pshdxn.IsNotNull() && pshdxn.sohd.IsNotEmpty())
                {
                    var strRefeshChungTu = ";";
                    strRefeshChungTu += " UPDATE current.pshdxn SET ";
                    strRefeshChungTu += "     thanhtien = ROUND(giaban * soluong,2), ";
                    strRefeshChungTu += "     tienvat = ROUND(giavat * soluong,2) ";
                    strRefeshChungTu += createSQLWherePshdxn(pshdxn);
                    strRefeshChungTu += " RETURNING * ;";

                    // The returned rows are mapped to ECheckTonKho.pshdxn, the alias declared
                    // among the usings, and only their thanhtien and tienvat are read.
                    var lstPshdxn = CmdPgSQL.ExecuteReturnDataTable(strRefeshChungTu).ToList<ECheckTonKho.pshdxn>();
                    if (lstPshdxn.IsNotNull() && lstPshdxn.Count > 0)
                    {
                        strRefeshChungTu = ";";
                        strRefeshChungTu += " UPDATE current.chungtu SET ";
                        strRefeshChungTu += "     thanhtien = {0}, ".toVFormat(lstPshdxn.Sum(x => x.thanhtien).toDecimal().toRound(0, MidpointRounding.AwayFromZero));
                        strRefeshChungTu += "     tienvat = {0} ".toVFormat(lstPshdxn.Sum(x => x.tienvat).toDecimal().toRound(0, MidpointRounding.AwayFromZero));
                        strRefeshChungTu +=  createSQLWherePshdxn(pshdxn);
                       strRefeshChungTu += ";";
                        CmdPgSQL.ExecuteSQL(strRefeshChungTu);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { pshdxn });
            }
        }

        /// <summary>
        /// Rewrites handung on a pshdxn row and, optionally, its prices and quantity, then reruns
        /// refeshChungTu for the document. decimal.MinValue means "not given" for the three
        /// optional values.
        /// </summary>
        public void changeHanDung(pshdxn pshdxn, string newHanDung, decimal newGiaVat = decimal.MinValue, decimal newGiaBan = decimal.MinValue, decimal newSoLuong = decimal.MinValue)
        {
            try
            {
                var sqlUpdate = "";
                sqlUpdate += " UPDATE current.pshdxn SET handung = {0} ".toVFormat(newHanDung.toPgVAR());
                // Prices change only when both newGiaVat and newGiaBan are given; passing one
                // alone leaves both as stored.
                if (newGiaVat != decimal.MinValue && newGiaBan != decimal.MinValue)
                {
                    sqlUpdate += ("     giavat = {0}, giaban = {1} ".toVFormat(newGiaVat, newGiaBan)).addPrefixString(",");
                }

                if (newSoLuong != decimal.MinValue)
                {
                    // The fragment uses {0} three times, so the new quantity sets soluong and
                    // drives both rounded amounts in the same statement; newSoLuong 3 with a
                    // giavat of 1.5 gives tienvat 4.50.
                    sqlUpdate += ("     soluong = {0}, tienvat = ROUND(({0}*giavat),2), thanhtien = ROUND(({0}*giaban),2) ".toVFormat(newSoLuong)).addPrefixString(",");
                }
                // A positive oid addresses exactly one row. Otherwise the row is found by the
                // document clause plus its handung, mahh, giavat and giaban taken from the object,
                // which can match more than one row when several share those values.
                if (pshdxn.oid > 0)
                {
                    sqlUpdate += " WHERE oid = {0} ".toVFormat(pshdxn.oid);
                }
                else
                {
                    sqlUpdate += createSQLWherePshdxn(pshdxn);
                    // pshdxn.handung still holds the value from before the change, because only
                    // the database row is rewritten, so this finds the row as it was.
                    sqlUpdate += "     AND COALESCE(handung,'') = {0} ".toVFormat(pshdxn.handung.toPgVAR());
                    sqlUpdate += "     AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.mahh));
                    sqlUpdate += "     AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.giavat));
                    sqlUpdate += "     AND {0} ".toVFormat(pshdxn.ofSQLColAndValue(() => pshdxn.giaban));
                }

                sqlUpdate = sqlUpdate.addBothfixSemicolon();
                CmdPgSQL.ExecuteSQL(sqlUpdate);

                // Totals on chungtu are refreshed from the document's rows after each change,
                // using key fields of the object that this method does not alter.
                refeshChungTu(pshdxn);
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod());
            }
        }

        /// <summary>
        /// Places a pshdxn row's quantity on pstonkho lots that have stock left and returns the
        /// part that could not be placed. Lots are read for mahh and the period, plus madv = tutruc
        /// or khocp = khole, and kept only when toncuoi &gt; 0. They are split into those whose
        /// giavat and giaxuat equal the row's giavat and giaban, used first, and all others.
        /// Example: soluong 10 with a matching lot of 6 and a differing lot of 3 returns 1.
        /// </summary>
        public decimal changeHanDung(pshdxn pshdxn)
        {
            try
            {
                var pstonkho = new pstonkho()
                {
                    mahh = pshdxn.mahh,
                    xoa = 0,
                    thangkt = pshdxn.thangkt,
                    namkt = pshdxn.namkt,
                    khocp = pshdxn.khole,
                    madv = pshdxn.tutruc
                };
                // findListBy compares only the fields named here. The last name switches between
                // madv and khocp, depending on whether toatutruc equals 1.
                var lstPsTonKho = pstonkho.findListBy(v_Compare.Equal, v_Datetime.DateOnly,
                    pstonkho.OfName(x => x.mahh), pstonkho.OfName(x => x.xoa), pstonkho.OfName(x => x.thangkt),
                    pstonkho.OfName(x => x.namkt), pshdxn.toatutruc.toDecimal() == 1 ? pstonkho.OfName(x => x.madv) : pstonkho.OfName(x => x.khocp));

                // Lots with zero or negative toncuoi are dropped before allocation.
                lstPsTonKho = lstPsTonKho.Where(x => x.toncuoi > 0).ToList();

                var lstPsTonKhoGiaVatBanBangGiaVatBanSoLuong = lstPsTonKho
                                                                .Where(x => x.giavat.Equals(pshdxn.giavat) && x.giaxuat.Equals(pshdxn.giaban))
                                                                .OrderBy(x => x.uutien.toDecimal()).ThenBy(x => x.oid)
                                                                .ToList();
                
                // Holds every lot where either price differs, in the same uutien then oid order.
                var lstPsTonKhoGiaVatOrBanBangKhacGiaVatBanSoLuong = lstPsTonKho
                                                                    .Where(x => x.giavat.Equals(pshdxn.giavat).IsFasle() || x.giaxuat.Equals(pshdxn.giaban).IsFasle())
                                                                    .OrderBy(x => x.uutien.toDecimal()).ThenBy(x => x.oid)
                                                                    .ToList();
                if (lstPsTonKhoGiaVatBanBangGiaVatBanSoLuong.IsNotNull() && lstPsTonKhoGiaVatBanBangGiaVatBanSoLuong.Count > 0)
                {
                    changeHanDung(ref pshdxn, lstPsTonKhoGiaVatBanBangGiaVatBanSoLuong);
                }

                // soluong > 0 is checked because the first pass works on pshdxn by ref and may
                // already have placed the whole quantity.
                if (lstPsTonKhoGiaVatOrBanBangKhacGiaVatBanSoLuong.IsNotNull() && lstPsTonKhoGiaVatOrBanBangKhacGiaVatBanSoLuong.Count > 0 && pshdxn.soluong > 0)
                {
                    changeHanDung(ref pshdxn, lstPsTonKhoGiaVatOrBanBangKhacGiaVatBanSoLuong);
                }

                // Zero means the whole quantity was placed; a positive value is the quantity for
                // which no lot had stock.
                return pshdxn.soluong;
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { pshdxn });
            }
        }

        /// <summary>
        /// Walks the lots in uutien then oid order, taking from each until soluong is used up. A
        /// lot that covers the rest retags the row with the lot's handung and prices and keeps its
        /// quantity. A lot that falls short gets the row resized to the lot's toncuoi, and the
        /// leftover is inserted as a new row. With soluong 10 and lots of 4 and 8, the row becomes
        /// 4 on lot one, a new row of 6 is inserted, and that row then moves to lot two, leaving 2
        /// there.
        /// </summary>
        private void changeHanDung(ref pshdxn pshdxn, List<pstonkho> lstPsTonKho)
        {
            try
            {
                // Returns with no change when there are no lots or when their toncuoi values add
                // up to zero or less.
                if (lstPsTonKho.IsNull() || lstPsTonKho.Count() == 0 ||
                    lstPsTonKho.Sum(x => x.toncuoi) <= 0) return;

                // Sorted again here, so the walk order does not depend on how the caller ordered
                // the list.
                lstPsTonKho = lstPsTonKho.OrderBy(x => x.uutien.toDecimal()).ThenBy(x => x.oid).ToList();

                foreach (pstonkho pstonkho in lstPsTonKho)
                {
                    if (pshdxn.soluong <= 0)
                        break;

                    if (pstonkho.toncuoi > 0)
                    {
                        if (pstonkho.toncuoi >= pshdxn.soluong)
                        {
                            // newSoLuong MinValue leaves soluong, tienvat and thanhtien unchanged,
                            // so only handung, giavat and giaban are rewritten. The row is found
                            // by pshdxn.oid once an earlier split has set it.
                            changeHanDung(pshdxn, pstonkho.handung
                                                , pstonkho.giavat.toDecimal()
                                                , pstonkho.giaxuat.toDecimal()
                                                , newSoLuong: decimal.MinValue);

                            // toncuoi changes only in the in-memory list, not in current.pstonkho.
                            pstonkho.toncuoi = pstonkho.toncuoi - pshdxn.soluong;
                            pshdxn.soluong = 0;
                            break;
                        }
                        else
                        {
                            // Resizes the row to the lot's toncuoi and gives it the lot's handung
                            // and prices.
                            changeHanDung(pshdxn, pstonkho.handung
                                                , pstonkho.giavat.toDecimal()
                                                , pstonkho.giaxuat.toDecimal()
                                                , pstonkho.toncuoi.toDecimal());
                            // The object keeps its original handung, giavat and giaban, because
                            // only the database row changed. The inserted remainder row therefore
                            // carries those values with the reduced soluong, and amounts rounded
                            // to 2 decimals; 6 left at a giaban of 2.5 gives thanhtien 15.00.
                            pshdxn.soluong = pshdxn.soluong - pstonkho.toncuoi.toDecimal();
                            pstonkho.toncuoi = 0;
                            pshdxn.tienvat = (pshdxn.soluong * pshdxn.giavat).toRound(2, MidpointRounding.AwayFromZero);
                            pshdxn.thanhtien = (pshdxn.soluong * pshdxn.giaban).toRound(2, MidpointRounding.AwayFromZero);
                            // The remainder row's own oid is kept, so the next lot's update
                            // changes that row only, not the one already moved above.
                            pshdxn.oid = Convert.ToInt64(CmdPgSQL.ExecuteScalarSQL(CmdSQL.getCMDInsert(pshdxn).TrimEnd().TrimEnd(';') + " RETURNING oid;"));
                        }
                    }


                    if (pshdxn.soluong <= 0)
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { pshdxn, lstPsTonKho });
            }
        }

        /// <summary>
        /// Filter object for xFixChungTuDuplicate: 'xbb', xoa 0, khole equal to the current key,
        /// noitru 0, toaxv 1 and the instance period, plus the given mabn and makh.
        /// </summary>
        private chungtu xChungTuDuplicate(string mabn, string makh)
        {
            int toaXv = 1;
            var chungtu = new chungtu() { mabn = mabn, makh = makh, loaixn = "xbb", xoa = 0, khole = this.makhocpORmattORmatx, noitru = 0, 
                thangkt = thangkt, namkt = namkt, toaxv = toaXv };
            return chungtu;
        }

        /// <summary>
        /// Deletes rows in current.chungtu and current.pshdxn that repeat another row in every
        /// column except giolap, within the filter from xChungTuDuplicate. ROW_NUMBER over a
        /// partition of all those columns numbers each group of identical rows, and every row
        /// numbered above 1 is removed, leaving one row per group. The window has no ORDER BY, so
        /// which copy stays is not fixed. Returns true once the statements run; failures throw.
        /// </summary>
        public bool xFixChungTuDuplicate(string mabn, string makh)
        {
            try
            {
                var chungtu = xChungTuDuplicate(mabn, makh);

                var sql = "";
                var lstTable = new List<string>() { "chungtu", "pshdxn" };
                foreach (var vTable in lstTable)
                {
                    // CreateOidTable is called for each table before its oid column is used to
                    // pick the rows to delete.
                    CmdOver.Current.CreateOidTable("current", vTable);

                    var lstStrCols = ClsDBStruc.GetListColumn("current", vTable).Select(x => x.ColumnName).ToList();
                    // giolap is left out of the partition, so rows that differ only in giolap
                    // still count as duplicates.
                    lstStrCols.Remove("giolap");

                    sql = sql ?? "";
                    sql += " DELETE FROM current.{0} ".toVFormat(vTable);
                    sql += " WHERE oid IN ( ";
                    sql += "                 SELECT oid  ";
                    sql += "                 FROM (SELECT oid, ";
                    sql += "                              ROW_NUMBER() OVER (partition BY {0}) AS rnum ".toVFormat(lstStrCols.toJoinSQLSelect());
                    sql += "                       FROM current.{0}) t ".toVFormat(vTable);
                    sql += "                 WHERE  t.rnum > 1  ";
                    // The filter is applied inside, on the numbered rows of t, and again on the
                    // outer DELETE.
                    sql += "                 AND {0} ".toVFormat(chungtu.ofSQLInWhere(x => new { x.mabn, x.makh, x.loaixn, x.xoa, x.khole, x.noitru, x.thangkt, x.namkt, x.toaxv }));
                    sql += "               )";
                    sql += "     AND {0} ".toVFormat(chungtu.ofSQLInWhere(x => new { x.mabn, x.makh, x.loaixn, x.xoa, x.khole, x.noitru, x.thangkt, x.namkt, x.toaxv }));
                    sql += ";";
                }

                // Both DELETE statements run in one ExecuteSQL call.
                CmdPgSQL.ExecuteSQL(sql);

                return true;
            }
            catch (Exception ex)
            {
                throw ex.newException((new System.Diagnostics.StackFrame()).GetMethod(), new object[] { mabn, makh });
            }
        }
    }
}
