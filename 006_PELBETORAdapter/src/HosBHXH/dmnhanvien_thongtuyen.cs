/*
 * Resolves which employee's identity number and name to use for health-insurance gateway checks,
 * from the employee table. Either constructor sets the account and runs a lookup that fills three
 * tiers: the account's own row, another flagged employee in the same unit, and a hospital-wide
 * flagged employee. The two CheckThongTuyen methods then return the first tier that has an
 * identity number.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using System;
using System.Data;

namespace PELBETOR.Adapter.HosBHXH
{
    /// <summary>
    /// Each instance does its database lookups once, at construction; the fields are not refreshed
    /// afterward.
    /// </summary>
    public class dmnhanvien_thongtuyen
    {
        public string taikhoanlv { get; set; } = "";
        public string madv { get; set; } = "";
        public string cccdCb { get; set; } = "";
        public string hoTenCb { get; set; } = "";
        public string cccdCb_theodonvi { get; set; } = "";
        public string hoTenCb_theodonvi { get; set; } = "";
        public string cccdCb_theobenhvien { get; set; } = "";
        public string hoTenCb_theobenhvien { get; set; } = "";

        /// <summary>
        /// Takes the account from the logged-in session when there is one; otherwise the account
        /// stays empty and only the hospital tier can be filled.
        /// </summary>
        public dmnhanvien_thongtuyen()
        {
            taikhoanlv = "";
            if (CommonHis.LoginHis.IsNotNull())
            {
                taikhoanlv = CommonHis.LoginHis.taikhoanlv;
            }
            this.checkDMNhanvien();
        }
        public dmnhanvien_thongtuyen(string taikhoanlv)
        {
            this.taikhoanlv = taikhoanlv;
            this.checkDMNhanvien();
        }
        /// <summary>
        /// Each tier is written only when its query returns a row, so clearing first leaves any
        /// tier without a match as empty strings.
        /// </summary>
        private void checkDMNhanvien()
        {
            try
            {
                cccdCb = "";
                hoTenCb = "";
                cccdCb_theodonvi = "";
                hoTenCb_theodonvi = "";
                cccdCb_theobenhvien = "";
                hoTenCb_theobenhvien = "";
                madv = "";
                // The gateway account columns come from the entity, as the other tables' do.
                ClsDBStruc.Check(typeof(PELBETOR.Entity.current.dmnhanvien));
                string qr = "";
                qr += " SELECT holot, ten, holot_thuan, cmnd, madv, api_bhxh_username, api_bhxh_password, COALESCE(api_bhxh_donvi,0) AS api_bhxh_donvi,COALESCE(api_bhxh_benhvien,0) AS api_bhxh_benhvien FROM current.dmnhanvien ";
                // Only employees with a non-empty gateway username are candidates for any tier;
                // COALESCE makes a null username count as empty.
                qr += " WHERE COALESCE(api_bhxh_username,'')<>'' ";

                DataTable api_ress;
                // Doubling single quotes keeps the account inside the quoted SQL literal; a null
                // account becomes empty.
                string taikhoanSql = (taikhoanlv ?? "").Replace("'", "''");

                if (taikhoanlv.IsNotEmpty())
                {
                    api_ress = CmdPgSQL.GetDataTable(" " + qr + " AND UPPER(taikhoan)=UPPER('" + taikhoanSql + "') LIMIT 1; ");
                    if (api_ress.IsRowCountGreater0())
                    {
                        cccdCb = api_ress.Rows[0]["cmnd"].toVString();
                        madv = api_ress.Rows[0]["madv"].toVString();
                        // Uses holot_thuan when it is non-empty, otherwise holot, then appends a
                        // space and ten.
                        hoTenCb = api_ress.Rows[0]["holot_thuan"].toVString().IsNotEmpty() ? api_ress.Rows[0]["holot_thuan"].toVString() : api_ress.Rows[0]["holot"].toVString();
                        hoTenCb = hoTenCb + " " + api_ress.Rows[0]["ten"].toVString();
                    }
                    // madv comes only from the account's own row, so the unit tier is queried only
                    // when that row was found and carries a unit code.
                    if (madv.IsNotEmpty())
                    {
                        string madvSql = (madv ?? "").Replace("'", "''");
                        // Excludes the account itself, so this tier is a different employee in the
                        // same unit with api_bhxh_donvi set to 1.
                        api_ress = CmdPgSQL.GetDataTable(" " + qr + " AND madv='" + madvSql + "' AND COALESCE(api_bhxh_donvi,0)=1 AND UPPER(taikhoan)<>UPPER('" + taikhoanSql + "') LIMIT 1; ");
                        if (api_ress.IsRowCountGreater0())
                        {
                            cccdCb_theodonvi = api_ress.Rows[0]["cmnd"].toVString();
                            hoTenCb_theodonvi = api_ress.Rows[0]["holot_thuan"].toVString().IsNotEmpty() ? api_ress.Rows[0]["holot_thuan"].toVString() : api_ress.Rows[0]["holot"].toVString();
                            hoTenCb_theodonvi = hoTenCb_theodonvi + " " + api_ress.Rows[0]["ten"].toVString();
                        }
                    }
                }
                // Runs whether or not an account was given, and likewise skips the account's own
                // row.
                api_ress = CmdPgSQL.GetDataTable(" " + qr + " AND COALESCE(api_bhxh_benhvien,0)=1 AND UPPER(taikhoan)<>UPPER('" + taikhoanSql + "') LIMIT 1; ");
                if (api_ress.IsRowCountGreater0())
                {
                    cccdCb_theobenhvien = api_ress.Rows[0]["cmnd"].toVString();
                    hoTenCb_theobenhvien = api_ress.Rows[0]["holot_thuan"].toVString().IsNotEmpty() ? api_ress.Rows[0]["holot_thuan"].toVString() : api_ress.Rows[0]["holot"].toVString();
                    hoTenCb_theobenhvien = hoTenCb_theobenhvien + " " + api_ress.Rows[0]["ten"].toVString();
                }
            }
            catch (Exception ex)
            {
                // Any failure propagates out of the constructor, so no half-filled instance is
                // returned.
                throw ex.AddString("checkDMNhanvien");
            }
        }
        /// <summary>
        /// The tier is chosen by identity number alone. For example, if the own row was found but
        /// its cmnd is empty and a unit match exists, the unit employee's number is returned.
        /// </summary>
        public string cccdCbCheckThongTuyen()
        {
            if (cccdCb.IsNotEmpty()) return cccdCb;
            else if (cccdCb_theodonvi.IsNotEmpty()) return cccdCb_theodonvi;
            else if (cccdCb_theobenhvien.IsNotEmpty()) return cccdCb_theobenhvien;
            else return "";
        }
        /// <summary>
        /// Follows the same priority as the identity number, so the name returned belongs to the
        /// same tier as the identity number returned.
        /// </summary>
        public string hoTenCbCheckThongTuyen()
        {
            if (cccdCb.IsNotEmpty()) return hoTenCb;
            else if (cccdCb_theodonvi.IsNotEmpty()) return hoTenCb_theodonvi;
            else if (cccdCb_theobenhvien.IsNotEmpty()) return hoTenCb_theobenhvien;
            else return "";
        }
    }
}
