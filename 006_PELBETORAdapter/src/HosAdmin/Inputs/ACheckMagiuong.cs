/*
 * Lists service orders flagged bhyt=1 and noitru=1 whose dmcls kho is 'GB' and whose qtdieutri row
 * has no ma_giuong, for patients discharged within the report period. xSQLBenhAn builds the query
 * from Login's period condition, and LoadData runs it only for v_LoaiKCB.Noi_Tru.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosAdmin.Inputs;

namespace PELBETOR.Adapter.HosAdmin.Inputs
{
    public class ACheckMagiuong
    {
        public ELogin Login = null;
        public ECheckMagiuong ECheckMagiuong = new ECheckMagiuong();
        public dmcls Edmcls = new dmcls();
        public qtdieutri Eqtdieutri = new qtdieutri();
        public ACheckMagiuong(ELogin login)
        {
            Login = login;
        }
        public string xSQLBenhAn(v_LoaiKCB vLoaiKCB)
        {
            try
            {
                string s = "";
                s += @" SELECT cd.mabn, cd.makb, cd.maba, cd.macls, cd.iddienbien, cd.ngaykcb, ";
                s += @"     cls.{0} AS {1},".toVFormat("tencls", "tencls");
                // In PostgreSQL, || gives NULL if holot or ten is NULL, so hotenbn is then NULL.
                s += @"     bn.holot||' '||bn.ten AS {0},".toVFormat("hotenbn");
                s += @"     qtdt.{0} AS {1},".toVFormat("ma_giuong", "ma_giuong");
                s += @"     {0} AS v_LoaiKCB,".toVFormat(vLoaiKCB.toVString().toPgVAR());
                s += @"     '' AS chuan_sql ";
                s += @" FROM current.chidinhcls AS cd ";
                s += @" INNER JOIN current.dmbenhnhan AS bn ON bn.mabn=cd.mabn ";
                s += @" INNER JOIN current.dmcls AS cls ON cls.macls=cd.macls AND cls.kho IN ('GB')";
                // dmdoituong is joined on madt alone, with no bhyt filter.
                s += @" INNER JOIN current.dmdoituong AS dt ON dt.madt=cd.madt ";
                s += @" INNER JOIN current.bnnoitru AS nt ON nt.mabn=cd.mabn AND nt.maba=cd.maba ";
                // For an INNER JOIN these ON conditions filter like WHERE: only records with
                // namvien 1, non-zero ravien and ngayrv in the period match.
                s += @"     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("nt.ngayrv", "nt.thangrv", "nt.namrv"));
                s += @"     AND nt.namvien=1 ";
                s += @"     AND COALESCE(nt.ravien,0)<>0 ";
                s += @" LEFT JOIN current.qtdieutri AS qtdt ON qtdt.iddienbien=cd.iddienbien AND qtdt.mabn=cd.mabn AND qtdt.maba=cd.maba ";
                s += @" WHERE cd.xoa = 0 AND cd.bhyt=1 AND cd.noitru=1 ";
                // The LEFT JOIN with COALESCE keeps orders with no qtdieutri row as well as those
                // whose ma_giuong is NULL or empty.
                s += @"     AND COALESCE(qtdt.{0},'')=''".toVFormat("ma_giuong");
                return s;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public List<ECheckMagiuong> LoadData(v_LoaiKCB vLoaiKCB)
        {
            try
            {
                List<ECheckMagiuong> result = new List<ECheckMagiuong>();
                DataTable dtbType1 = new DataTable();
                // Only Noi_Tru runs the query; every other kind returns an empty list.
                switch (vLoaiKCB)
                {
                    case v_LoaiKCB.Noi_Tru:
                        dtbType1 = CmdPgSQL.GetDataTable(xSQLBenhAn(vLoaiKCB));
                        result.forceAddRange(dtbType1.ToListEntity<ECheckMagiuong>());
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
    }
}
