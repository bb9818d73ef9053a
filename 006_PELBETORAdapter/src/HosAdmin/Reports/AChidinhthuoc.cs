/*
 * Builds and runs PostgreSQL queries that list prescribed drug lines for a reporting period. Each
 * line is joined with patient, category, drug and document data and returned as EChidinhthuoc
 * objects. LoadData picks one of three filtered queries from xSQL by the care-type value. For
 * XemLL it runs all three and appends their rows in the order outpatient, inpatient,
 * XemNgoaiTruBH. Both methods read the period condition through Login, so the instance needs a
 * login whose timeBC is set.
 */
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosAdmin.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using PELBETOR.Common.Gas;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;

namespace PELBETOR.Adapter.HosAdmin.Reports
{
    public class AChidinhthuoc
    {
        public ELogin Login = null;
        public EChidinhthuoc EChidinhthuoc = new EChidinhthuoc();


        /// <summary>
        /// Login is the only state the queries depend on; passing null makes every filtered xSQL
        /// call fail when the period condition is read.
        /// </summary>
        public AChidinhthuoc(ELogin login)
        {
            Login = login;
        }

        public string xSQL(v_LoaiKCB vLoaiKCB)
        {
            try
            {
                // XemLL yields an empty string rather than a combined query; LoadData never passes
                // XemLL here and instead merges the three separate queries.
                if (vLoaiKCB == v_LoaiKCB.XemLL) return "";
                string vSQL = "";
                vSQL += " SELECT  ";
                // Each alias is inserted through toVFormat and becomes the column name of the
                // resulting DataTable, which is what ToListEntity receives.
                vSQL += "     hd.mabn AS {0}, ".toVFormat("Mabn");
                vSQL += "     hd.makh AS {0}, ".toVFormat("Makb");
                vSQL += "     hd.ngayhd AS {0}, ".toVFormat("Ngayhd");
                vSQL += "     hd.mahh AS {0}, ".toVFormat("Mahh");
                vSQL += "     hd.soluong AS {0}, ".toVFormat("Soluong");
                vSQL += "     bn.holot AS {0}, ".toVFormat("Holot");
                vSQL += "     bn.ten AS {0}, ".toVFormat("Ten");
                vSQL += "     bn.gioitinh AS {0}, ".toVFormat("Gioitinh");
                vSQL += "     bn.ngaysinh AS {0}, ".toVFormat("Ngaysinh");
                vSQL += "     dt.tendt AS {0}, ".toVFormat("Tendt");
                vSQL += "     thuoc.tenhh AS {0}, ".toVFormat("Tenhh");
                vSQL += "     thuoc.tenhc AS {0}, ".toVFormat("Tenhc");
                vSQL += "     thuoc.dvt AS {0}, ".toVFormat("Dvt");
                vSQL += "     ct.maicd AS {0}, ".toVFormat("Maicd");
                vSQL += "     ct.maicdp AS {0}, ".toVFormat("Maicdp");
                vSQL += "     ct.kqcdoan AS {0}, ".toVFormat("Kqcdoan");
                vSQL += "     ct.kqcdoanp AS {0}, ".toVFormat("Kqcdoanp");
                // The constant last column lets every earlier select line end with a comma.
                vSQL += "     '' AS chuan_sql ";
                vSQL += " FROM current.pshdxn AS hd ";
                vSQL += " LEFT JOIN current.dmdoituong AS dt ON dt.madt=hd.madt ";
                vSQL += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn=hd.mabn ";
                vSQL += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh=hd.mahh ";
                // The document row must match on all eight columns, including xoa. If several
                // documents match, the drug line repeats once per match; if none match, the Maicd
                // and Kqcdoan columns come back null.
                vSQL += " LEFT JOIN current.chungtu AS ct ON ct.sohd=hd.sohd AND ct.mabn=hd.mabn AND ct.makh=hd.makh AND ct.loaixn=hd.loaixn AND ct.ngayhd=hd.ngayhd AND ct.xoa=hd.xoa AND ct.toatutruc=hd.toatutruc AND ct.tutruc=hd.tutruc ";
                // Only rows with xoa equal to 0 are kept; the left joins above never remove rows.
                vSQL += " WHERE hd.xoa = 0 ";
                // The period clause text comes from Login.timeBC, built from the three hd column
                // names passed in.
                vSQL += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("hd.ngayhd", "hd.thangkt","hd.namkt"));
                switch (vLoaiKCB)
                {
                    case v_LoaiKCB.XemNgoaiTru:
                        vSQL += " AND hd.noitru=0 ";
                        // Outpatient rows are those with no maba, or with a maba and bant equal to
                        // 1; for example, maba 'X' with bant 0 is excluded here.
                        vSQL += " AND (COALESCE(hd.maba,'')='' OR (COALESCE(hd.maba,'')<>'' AND hd.bant=1)) ";
 
                        break;
                    case v_LoaiKCB.XemNoiTru:
                        vSQL += " AND hd.noitru=1 ";
                        break;
                    case v_LoaiKCB.XemNgoaiTruBH:
                        vSQL += " AND hd.noitru=0 ";
                        // Keeps outpatient rows whose makh begins with N and whose bant is 0.
                        vSQL += " AND SUBSTRING(hd.makh FROM 1 FOR 1)='N' AND hd.bant=0 ";
                        break;
                    // Any other value adds no care-type filter, so the query covers every
                    // undeleted row in the period.
                    default:
                        break;
                }

                return vSQL ;
            }
            catch (Exception ex)
            {
                // The exception is passed with the current method to CommonMethod.LogException,
                // and whatever that returns is thrown in its place.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        public List<EChidinhthuoc> LoadData(v_LoaiKCB vLoaiKCB)
        {
            try
            {
                List<EChidinhthuoc> vList = new List<EChidinhthuoc>();
                DataTable vDT = new DataTable();
                switch (vLoaiKCB)
                {
                    case v_LoaiKCB.XemNgoaiTru:
                        vDT = CmdPgSQL.GetDataTable(xSQL(v_LoaiKCB.XemNgoaiTru));
                        vList.forceAddRange(vDT.ToListEntity<EChidinhthuoc>());
                        break;
                    case v_LoaiKCB.XemNoiTru:
                        vDT = CmdPgSQL.GetDataTable(xSQL(v_LoaiKCB.XemNoiTru));
                        vList.forceAddRange(vDT.ToListEntity<EChidinhthuoc>());
                        break;
                    case v_LoaiKCB.XemNgoaiTruBH:
                        vDT = CmdPgSQL.GetDataTable(xSQL(v_LoaiKCB.XemNgoaiTruBH));
                        vList.forceAddRange(vDT.ToListEntity<EChidinhthuoc>());
                        break;
                    case v_LoaiKCB.XemLL:
                        // The three queries run one after another on separate round trips. Their
                        // rows are appended in this order, and a failure in any of them abandons
                        // the whole result.
                        DataTable vDT1 = CmdPgSQL.GetDataTable(xSQL(v_LoaiKCB.XemNgoaiTru));
                        DataTable vDT2 = CmdPgSQL.GetDataTable(xSQL(v_LoaiKCB.XemNoiTru));
                        DataTable vDT3 = CmdPgSQL.GetDataTable(xSQL(v_LoaiKCB.XemNgoaiTruBH));

                        vList.forceAddRange(vDT1.ToListEntity<EChidinhthuoc>());
                        vList.forceAddRange(vDT2.ToListEntity<EChidinhthuoc>());
                        vList.forceAddRange(vDT3.ToListEntity<EChidinhthuoc>());

                        break;
                    // Any other value returns an empty list without querying.
                    default:
                        break;
                }
                return vList;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        
        }

    }
}
