/*
 * Loads the service orders of one patient into BenhNhanInfo.DSChidinhCls through GetChidinhcls. It
 * joins each order with its catalog row and filters by the visit type in VLoaiKCB. It then fills
 * in display names from the HisObj catalogs, drops priced-zero child services, and attaches staff
 * signature images. The signature of the logged-in account is also loaded into
 * Login.taikhoanlv_chuky. BenhNhanInfo must already hold mabn and the key that fits its visit
 * type: makb for outpatients, maba otherwise.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using current = PELBETOR.Entity.current;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.EPhieuchidinhCls;

namespace PELBETOR.Adapter.HosFees
{
    public class APhieuchidinhCls
    {
        public Entity.Common.ELogin Login = null;

        /// <summary>
        /// Lấy thông tin bệnh nhân
        /// </summary>
        public BenhnhanInfo BenhNhanInfo = null;
        public current.chidinhcls EChidinhcls = new current.chidinhcls();

        public current.dmcls EDmcls = new current.dmcls();

        /// <summary>
        /// Starts with an empty BenhnhanInfo, so the caller must fill mabn and the visit keys
        /// before calling GetChidinhcls.
        /// </summary>
        public APhieuchidinhCls(Entity.Common.ELogin login)
        {
            Login = login;
            BenhNhanInfo = new BenhnhanInfo();
        }
        /// <summary>
        /// Uses the caller's BenhnhanInfo directly, so GetChidinhcls writes its results into that
        /// same object.
        /// </summary>
        public APhieuchidinhCls(Entity.Common.ELogin login, BenhnhanInfo benhnhanInfo)
        {
            Login = login;
            BenhNhanInfo = benhnhanInfo;
        }
        public void GetChidinhcls()
        {
            try
            {
                string sql = "";
                sql += " SELECT  {0}, ".toVFormat(EChidinhcls.OfParaName(x => new {
                    x.mabn, x.makb, x.maba, x.bant, x.macls, x.bhyt, x.madt, x.madv, x.maphong, x.dongia, x.giabh, x.chenhlech, x.thanhtien, x.manv, x.taikhoan,
                    x.soluong, x.dath, x.dathu, x.soctvp, x.kqcdoan, x.kqcdoanp, x.ngaykcb
                }).toJoinSQLSelect("cd"));
                sql += "         {0}, ".toVFormat(EDmcls.OfParaName(x => new { x.tencls, x.maloai, x.kho, x.dvt, x.macha, x.diengiaicls }).toJoinSQLSelect("dmcls"));
                // A NULL print count is read as 0.
                sql += "         COALESCE(cd.{0},0) AS {0}, ".toVFormat(EChidinhcls.OfName(x => x.solaninchidinh));
                sql += "         cd.{0} AS {0}, ".toVFormat(EChidinhcls.OfName(x => x.oid));
                sql += "         cd.{0} AS {0}, ".toVFormat(EChidinhcls.OfName(x => x.manoigt));
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS cd ".toVFormat(EChidinhcls.OfTable());
                // The LEFT JOIN keeps orders whose macls has no catalog row; their dmcls columns
                // come back empty.
                sql += " LEFT JOIN current.dmcls AS dmcls ON dmcls.macls = cd.macls ";
                sql += " WHERE cd.xoa=0 ";
                sql += "     AND cd.mabn={0} ".toVFormat(BenhNhanInfo.mabn.toPgVAR());

                // For outpatients the filter requires noitru 0 and the matching makb. The order
                // must also have either no maba, or a maba starting with 'N' together with bant 1:
                // maba 'N12' with bant 1 is kept, while bant 0 is dropped. For inpatients it
                // requires noitru 1, the given maba, and bant 0 or NULL. For outpatient records it
                // requires noitru 0 and the given maba. Any other value adds nothing, so every
                // order of mabn is returned.
                switch (BenhNhanInfo.VLoaiKCB)
                {
                    case v_LoaiKCB.v_Ngoaitru:
                        sql += " AND cd.noitru=0 ";
                        sql += " AND (COALESCE(cd.maba,'')='' OR (SUBSTRING(COALESCE(cd.maba,'') FROM 1 FOR 1) = 'N' AND cd.bant = 1)) ";
                        sql += " AND cd.makb={0} ".toVFormat(BenhNhanInfo.makb.toPgVAR());
                        break;
                    case v_LoaiKCB.v_Noitru:
                        sql += " AND cd.noitru=1 ";
                        sql += " AND cd.maba={0} ".toVFormat(BenhNhanInfo.maba.toPgVAR());
                        sql += " AND COALESCE(cd.bant,0)=0";
                        break;
                    case v_LoaiKCB.v_BenhanNgoaitru:
                        sql += " AND cd.noitru=0 ";
                        sql += " AND cd.maba={0} ".toVFormat(BenhNhanInfo.maba.toPgVAR());
                        break;
                }
                sql = sql ?? "";
                BenhNhanInfo.DSChidinhCls = ClsPostgres.CmdPgSQL.GetDataTable(sql).ToListEntity<chidinhcls>();
                // The steps below run only when rows came back; otherwise Login.taikhoanlv_chuky
                // keeps its earlier value. The later filter keeps a row when macha is empty or
                // dongia + giabh + chenhlech > 0. For example, a child service priced 0, 0, 0 is
                // dropped, while a row with no macha is kept even at 0.
                if (BenhNhanInfo.DSChidinhCls.IsNotNull() && BenhNhanInfo.DSChidinhCls.Any())
                {
                    //bổ sung thông tin
                    BenhNhanInfo.DSChidinhCls.ForEachIfNotNull(x =>
                    {
                        //bổ sung thông tin
                        x.maphong_dg = HisObj.Dmphong.Where(y => y.maphong.forceEqual(x.maphong)).Select(y => y.tenphong).FirstOrNew();
                        // Each name is looked up by code with forceEqual, and FirstOrNew gives a
                        // default value when no catalog entry matches.
                        x.madv_dg = HisObj.Dmdonvi.Where(y => y.madv.forceEqual(x.madv)).Select(y => y.tendv).FirstOrNew();
                        x.manv_dg = HisObj.Dmnhanvien.Where(y => y.manv.forceEqual(x.manv)).Select(y => "{0} {1}".toVFormat(y.holot, y.ten)).FirstOrNew();
                        x.tenphieuchidinh = HisObj.Dmloaicls.Where(y => y.maloai.forceEqual(x.maloai)).Select(y => y.tenphieuchidinh).FirstOrNew();
                        // When no staff name was found but a referral code exists, the referral
                        // place name is shown instead.
                        if (x.manv_dg.IsEmpty() && x.manoigt.IsNotEmpty()) x.manv_dg = HisObj.Dmnoigt.Where(y => y.manoigt.forceEqual(x.manoigt)).FirstOrNew().noigt;
                    });

                    //lọc bỏ dịch vụ thanh toán 0đ (dịch vụ ko lấy bảng giá)
                    BenhNhanInfo.DSChidinhCls = BenhNhanInfo.DSChidinhCls
                        .Where(x => x.macha.IsEmpty() || new decimal[] { x.dongia, x.giabh, x.chenhlech }.toSUMDecimal() > 0).ToList();

                    //bổ sung chữ ký người thực hiện
                    var manv_in = BenhNhanInfo.DSChidinhCls.Select(x => x.manv.toPgVAR()).ToStringJoin(",");

                    // manv_in is empty when every row was filtered out above; no query is run
                    // then, since an empty list would make IN () invalid.
                    var dtnv = string.IsNullOrEmpty(manv_in) ? new DataTable() : ClsPostgres.CmdPgSQL.GetDataTable("SELECT manv,chuky FROM current.dmnhanvien WHERE manv IN (" + manv_in + ")");
                    // For each staff row that has a signature, every order with that manv gets the
                    // image converted by ImageConverter. Orders whose staff has no signature keep
                    // manv_chuky unchanged.
                    if (dtnv.IsRowCountGreater0())
                    {
                        dtnv.AsEnumerable().Where(row => row["chuky"].IsNotNull()).ForEachIfNotNull(row =>
                        {
                            var where = BenhNhanInfo.DSChidinhCls.Where(x => x.manv.forceEqual(row["manv"].toVString()));
                            if (where.IsNotNullAndAny()) where.ForEachIfNotNull(y =>
                            {
                                if (row["chuky"].IsNotNull() && row["chuky"] != System.DBNull.Value) y.manv_chuky = (Image)new ImageConverter().ConvertFrom(row["chuky"]);
                            });
                        });
                    }

                    //bổ sung chữ ký người (bác sỹ) chỉ định
                    Login.taikhoanlv_chuky = null;
                    // taikhoan is matched without regard to case through UPPER. Only the first row
                    // is read, and it stays null when no signature is stored.
                    var dtnvlv = ClsPostgres.CmdPgSQL.GetDataTable("SELECT chuky FROM current.dmnhanvien WHERE UPPER(taikhoan)=UPPER(" + Login.taikhoanlv.toPgVAR() + ")");
                    if (dtnvlv.IsRowCountGreater0()) if (dtnvlv.Rows[0]["chuky"].IsNotNull() && dtnvlv.Rows[0]["chuky"] != System.DBNull.Value) Login.taikhoanlv_chuky = (Image)new ImageConverter().ConvertFrom(dtnvlv.Rows[0]["chuky"]);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with this method and rethrown.
                throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
