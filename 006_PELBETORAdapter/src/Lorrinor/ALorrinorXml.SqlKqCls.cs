/*
 * Builds, without running, the text of two PostgreSQL queries for the Lorrinor XML export and
 * returns it to the caller. xSQLLanKham_KQCLS stacks lab-result rows and imaging rows with UNION
 * ALL, joins each to the service catalog, staff and machine tables, and aliases every column to a
 * Ket_qua_cls property name. xSQLLanKham_GDXuTri reads treatment rows for one ARV record and
 * aliases them to Xu_tri property names. Table and column names come from the instance members
 * currentObj, ket_qua_cls and xu_tri via O.OfTable and O2.OfName. Both methods rethrow any failure
 * through newException along with their arguments.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Lorrinor.XmlArv;
using PELBETOR.Entity.lorrinor;
using System;
using System.Diagnostics;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        /// <summary>
        /// Câu lệnh lấy thông tin kết quả CLS cho LORRINOR-XML 2020
        /// Dịch vụ CLS lấy từ:
        /// - Xét nghiệm
        /// - Chẩn đoán hình ảnh
        /// </summary>
        public string xSQLLanKham_KQCLS(string mabn, string makb)
        {
            // Any exception raised while building the text is caught below and rethrown with this
            // method and both arguments attached.
            try
            {
                string sql = "";
                sql = "";
                // First branch: lab rows from the table given by currentObj.lorrinor_xetnghiem,
                // aliased xn. Its column names are read from psmotaxn properties, so the query
                // runs only if that table has those columns.
                sql += " SELECT    ";
                // UNION ALL matches columns by position, not alias, so this list and the imaging
                // list must keep the same order and compatible types. Each branch has 14 columns,
                // from Id through CHUAN_SQL; adding one here needs a matching one there.
                sql += "     xn.{0} AS {1}, ".toVFormat(
                        O2.OfName<psmotaxn>(currentObj.psmotaxn, x => x.oid),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Id)
                    );

                sql += "     xn.{0} AS {1}, ".toVFormat(
                        O2.OfName<psmotaxn>(currentObj.psmotaxn, x => x.makb),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_lk)
                    );

                sql += "     dmcls.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmcls>(currentObj.dmcls, x => x.macls_byt),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_dich_vu)
                    );

                // The same macls column fills both Ma_chi_so and, on the next line, Ma_dich_vu_bv.
                sql += "     xn.{0} AS {1}, ".toVFormat(
                        O2.OfName<psmotaxn>(currentObj.psmotaxn, x => x.macls),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_chi_so)
                    );

                sql += "     xn.{0} AS {1}, ".toVFormat(
                        O2.OfName<psmotaxn>(currentObj.psmotaxn, x => x.macls),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_dich_vu_bv)
                    );

                sql += "     dmcls.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmcls>(currentObj.dmcls, x => x.tencls),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ten_chi_so)
                    );

                sql += "     xn.{0} AS {1}, ".toVFormat(
                        O2.OfName<psmotaxn>(currentObj.psmotaxn, x => x.ketqua),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Gia_tri)
                    );

                sql += "     dmmamay.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmmamay>(currentObj.dmmamay, x => x.mamay_byt),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_may)
                    );

                // Lab rows have no conclusion. The empty string holds position 9, which the
                // imaging branch fills with ketluan_plaintext.
                sql += "     '' AS {0}, ".toVFormat(
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ket_luan)
                    );

                sql += "     xn.{0} AS {1}, ".toVFormat(
                        O2.OfName<psmotaxn>(currentObj.psmotaxn, x => x.ngayxn),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ngay_kq)
                    );

                sql += "     nvkqcls.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmnhanvien>(currentObj.dmnhanvien, x => x.macc_hanhnghe_cv2348),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_bac_si_doc_kq)
                    );

                // In PostgreSQL, || yields NULL if either part is NULL. When the LEFT JOIN finds
                // no staff row, Ten_bac_si is NULL here, unlike the COALESCE form in the treatment
                // query.
                sql += "     nvkqcls.holot||' '||nvkqcls.ten AS {0}, ".toVFormat(
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ten_bac_si)
                    );

                // oid is selected without an alias so the output column keeps the name oid, which
                // the ORDER BY at the end of the union refers to.
                sql += "     xn.oid, ";
                // Every earlier column line ends with a comma; this last column has none and
                // closes the select list.
                sql += "     '' AS CHUAN_SQL ";
                sql += " FROM {0} AS xn ".toVFormat(
                        O.OfTable(currentObj.lorrinor_xetnghiem)
                    );

                // The joins are LEFT JOINs, so a result row stays even if its catalog, doctor or
                // machine entry is missing; the joined columns then come back NULL.
                sql += " LEFT JOIN {0} AS dmcls ON dmcls.macls = xn.macls ".toVFormat(
                        O.OfTable(currentObj.dmcls)
                    );

                sql += " LEFT JOIN {0} AS nvkqcls ON nvkqcls.manv = xn.mabacsi ".toVFormat(
                        O.OfTable(currentObj.dmnhanvien)
                    );

                sql += " LEFT JOIN {0} AS dmmamay ON dmmamay.mamay = xn.mamay ".toVFormat(
                        O.OfTable(currentObj.dmmamay)
                    );

                // Restricts the lab rows to one patient (mabn) and one visit (makb), each passed
                // through toPgVAR before insertion.
                sql += " WHERE   xn.mabn = {0} AND xn.makb = {1} ".toVFormat(
                        mabn.toPgVAR(), makb.toPgVAR()
                    );

                // UNION ALL keeps every row from both branches without removing duplicates.
                sql += " UNION ALL ";
                sql += " SELECT ";

                // Second branch: imaging rows from the pskhamha table, aliased ha, in the same
                // column order as the lab branch.
                sql += "     ha.{0} AS {1}, ".toVFormat(
                        O2.OfName<pskhamha>(currentObj.pskhamha, x => x.oid),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Id)
                    );
                sql += "     ha.{0} AS {1}, ".toVFormat(
                        O2.OfName<pskhamha>(currentObj.pskhamha, x => x.makb),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_lk)
                    );

                sql += "     dmcls.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmcls>(currentObj.dmcls, x => x.macls_byt),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_dich_vu)
                    );

                sql += "     ha.{0} AS {1}, ".toVFormat(
                        O2.OfName<pskhamha>(currentObj.pskhamha, x => x.macls),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_chi_so)
                    );

                sql += "     ha.{0} AS {1}, ".toVFormat(
                        O2.OfName<pskhamha>(currentObj.pskhamha, x => x.macls),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_dich_vu_bv)
                    );

                sql += "     dmcls.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmcls>(currentObj.dmcls, x => x.tencls),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ten_chi_so)
                    );

                // Imaging has no result value: the empty string sits at the lab branch's value column.
                sql += "     '' AS {0}, ".toVFormat(
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Gia_tri)
                    );

                sql += "     dmmamay.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmmamay>(currentObj.dmmamay, x => x.mamay_byt),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_may)
                    );

                // The conclusion sits at the lab branch's conclusion placeholder.
                sql += "     ha.{0} AS {1}, ".toVFormat(
                        O2.OfName<pskhamha>(currentObj.pskhamha, x => x.ketluan_plaintext),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ket_luan)
                    );

                // For imaging, the order date ngaycd fills the result date Ngay_kq.
                sql += "     ha.{0} AS {1}, ".toVFormat(
                        O2.OfName<pskhamha>(currentObj.pskhamha, x => x.ngaycd),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ngay_kq)
                    );

                sql += "     nvkqcls.{0} AS {1}, ".toVFormat(
                        O2.OfName<dmnhanvien>(currentObj.dmnhanvien, x => x.macc_hanhnghe_cv2348),
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ma_bac_si_doc_kq)
                    );

                sql += "     nvkqcls.holot||' '||nvkqcls.ten AS {0}, ".toVFormat(
                        O2.OfName<Ket_qua_cls>(ket_qua_cls, x => x.Ten_bac_si)
                    );

                // Like xn.oid above, this column stays named oid, so the ORDER BY can sort the
                // combined rows.
                sql += "     ha.oid, ";
                sql += "     '' AS CHUAN_SQL ";

                sql += " FROM {0} AS ha ".toVFormat(
                        O.OfTable(currentObj.pskhamha)
                    );

                sql += " LEFT JOIN {0} AS dmcls ON dmcls.macls = ha.macls ".toVFormat(
                        O.OfTable(currentObj.dmcls)
                    );

                // The imaging doctor is joined on ha.manv, while the lab branch joins on
                // xn.mabacsi.
                sql += " LEFT JOIN {0} AS nvkqcls ON nvkqcls.manv = ha.manv ".toVFormat(
                        O.OfTable(currentObj.dmnhanvien)
                    );

                sql += " LEFT JOIN {0} AS dmmamay ON dmmamay.mamay = ha.mamay ".toVFormat(
                        O.OfTable(currentObj.dmmamay)
                    );

                // Uses the same patient and visit filter as the lab branch, so both halves cover
                // the same visit.
                sql += " WHERE   ha.mabn = {0} AND ha.makb = {1} ".toVFormat(
                        mabn.toPgVAR(), makb.toPgVAR()
                    );
                // Applies to the whole union, not just this branch. It sorts lab and imaging rows
                // together by oid, the name of column 13 in the first branch.
                sql += " ORDER BY oid ";

                // Only the SQL text is returned; the caller runs it and maps the aliased columns.
                return sql;
            }
            catch (Exception ex)
            {
                // new StackFrame().GetMethod() identifies this method for newException; mabn and
                // makb go along as context.
                throw ex.newException(new StackFrame().GetMethod(), mabn, makb);
            }
        }

        /// <summary>
        /// Câu lệnh lấy giấy điều trị theo TT07/BYT-2016
        /// </summary>
        public string xSQLLanKham_GDXuTri(string mabn, string maba_arv)
        {
            // Builds the treatment query for one patient and one ARV record. Failures are rethrown
            // with both arguments.
            try
            {
                string sql = "";
                sql = "";
                sql += " SELECT    ";
                // Ma_lk is the maba_arv argument inserted as a value, not a column, so every
                // returned row carries the same link code.
                sql += "     {0} AS {1}, ".toVFormat(
                        maba_arv.toPgVAR(), O2.OfName<Xu_tri>(xu_tri, x => x.Ma_lk)
                    );

                sql += "     gdxutri.{0} AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.maxutri),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ma_xu_tri)
                    );

                // COALESCE turns a missing catalog match, or a NULL name, into an empty string
                // instead of NULL.
                sql += "     COALESCE(dmxutri.{0},'') AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_dmxutri>(currentObj.lorrinor_dmxutri, x => x.tenxutri),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ten_xu_tri)
                    );

                sql += "     COALESCE(gdxutri.{0},'') AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.maphacdo),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ma_phac_do)
                    );

                // The column name is written as the literal "tenphacdo" instead of coming from
                // O2.OfName, so a rename of that property would not update it.
                sql += "     COALESCE(dmphacdo.{0},'') AS {1}, ".toVFormat(
                        "tenphacdo",
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ten_phac_do)
                    );

                sql += "     gdxutri.{0} AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.tungay),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Tu_ngay)
                    );

                sql += "     gdxutri.{0} AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.denngay),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Den_ngay)
                    );

                sql += "     gdxutri.{0} AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.malydo),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ly_do_ket_thuc)
                    );

                // Not wrapped in COALESCE, so this is NULL when no type-6 choice row matches
                // malydo.
                sql += "     chon.{0} AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_dmchon>(currentObj.lorrinor_dmchon, x => x.ten),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ly_do_ket_thuc_mt)
                    );

                sql += "     COALESCE(gdxutri.{0},'') AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.mabs),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ma_bac_si)
                    );

                // COALESCE wraps the whole concatenation, so a missing doctor, or a NULL holot or
                // ten, gives an empty name instead of NULL.
                sql += "     COALESCE(nvxutri.holot||' '||nvxutri.ten,'') AS {0}, ".toVFormat(
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ten_bac_si)
                    );

                sql += "     gdxutri.{0} AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.id),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Id)
                    );

                sql += "     gdxutri.{0} AS {1}, ".toVFormat(
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.mabenhan),
                        O2.OfName<Xu_tri>(xu_tri, x => x.Ma_ba_arv)
                    );

                sql += "     gdxutri.oid, ";
                sql += "     '' AS CHUAN_SQL ";

                sql += " FROM {0} AS gdxutri ".toVFormat(
                        O.OfTable(currentObj.lorrinor_gdxutri)
                    );

                sql += " LEFT JOIN {0} AS dmxutri ON dmxutri.maxutri = gdxutri.maxutri ".toVFormat(
                        O.OfTable(currentObj.lorrinor_dmxutri)
                    );

                sql += " LEFT JOIN {0} AS nvxutri ON nvxutri.manv = gdxutri.mabs ".toVFormat(
                        O.OfTable(currentObj.dmnhanvien)
                    );

                // The ON clause continues over the next two statements. Without it, this text
                // alone is not a valid join.
                sql += " LEFT JOIN {0} AS chon ".toVFormat(
                        O.OfTable(currentObj.lorrinor_dmchon)
                    );

                sql += "     ON chon.{0} = gdxutri.{1} ".toVFormat(
                        O2.OfName<lorrinor_dmchon>(currentObj.lorrinor_dmchon, x => x.id),
                        O2.OfName<lorrinor_gdxutri>(currentObj.lorrinor_gdxutri, x => x.malydo)
                    );

                // The loai = 6 filter is inside the ON clause. A treatment row with no matching
                // reason is kept with a NULL reason text; putting it in WHERE would drop that row.
                sql += "     AND chon.{0} = 6 ".toVFormat(
                        O2.OfName<lorrinor_dmchon>(currentObj.lorrinor_dmchon, x => x.loai)
                    );

                // Placeholder {1} appears twice, so "maphacdo" names the join column on both
                // tables. The text ends with no trailing space, but the next piece begins with
                // one.
                sql += " LEFT JOIN {0} AS dmphacdo ON dmphacdo.{1}=gdxutri.{1}".toVFormat(
                        O.OfTable(currentObj.lorrinor_phacdo),"maphacdo"
                    );
                // Rows are filtered by patient and by mabenhan equal to the maba_arv argument. The
                // same value is also emitted as Ma_lk.
                sql += " WHERE   gdxutri.mabn = {0} AND gdxutri.mabenhan = {1} ".toVFormat(
                        mabn.toPgVAR(), maba_arv.toPgVAR()
                    );

                // Sorts the treatment rows by their oid.
                sql += " ORDER BY gdxutri.oid ";
              
                return sql;
            }
            catch (Exception ex)
            {
                // Same wrapping as the first method, passing mabn and maba_arv as context.
                throw ex.newException(new StackFrame().GetMethod(), mabn, maba_arv);
            }

        }
    }
}
