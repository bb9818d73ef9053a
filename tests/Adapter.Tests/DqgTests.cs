using System;
using System.IO;
using System.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.DQG;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.DQG;
using Xunit;

namespace Adapter.Tests
{
    /// <summary>The national drug database (DQG) jobs: the lists of documents to send, and sending and deleting through the replacement of stubs/Sync.</summary>
    public class DqgTests
    {
        /// <summary>
        /// A new folder for each run, so files kept by an earlier run can't make KeptSale exist.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "pelbetor-dqg-" + Guid.NewGuid().ToString("N"));

        const string ForgetSent = "DELETE FROM duocquocgia.senddonthuoc; DELETE FROM duocquocgia.sendhoadongpp; DELETE FROM duocquocgia.sendphieunhap; DELETE FROM duocquocgia.sendphieuxuat;";

        static DqgTests()
        {
            Sync.Run(Folder);
            foreach (var t in new[] { typeof(PELBETOR.Entity.current.chungtu), typeof(PELBETOR.Entity.current.pshdxn), typeof(PELBETOR.Entity.current.dmthuoc), typeof(PELBETOR.Entity.current.dmkhocp),
                typeof(PELBETOR.Entity.current.dmbenhnhan), typeof(PELBETOR.Entity.current.dmnhanvien), typeof(PELBETOR.Entity.current.dmduongdung), typeof(PELBETOR.Entity.current.dmdoituong), typeof(PELBETOR.Entity.current.coderun), typeof(PELBETOR.Entity.current.system) })
                ClsDBStruc.Check(t);
            HisObj.CheckPgDQG();
            // With nothing marked as sent, every seeded voucher is listed, and the historyws
            // counts start from zero.
            CmdOver.Duocquocgia.ExecuteSQL(ForgetSent + "DELETE FROM duocquocgia.historyws;"
                + "DELETE FROM duocquocgia.dmthuocquocgia WHERE mathuoc='VN-DQ1'; INSERT INTO duocquocgia.dmthuocquocgia(mathuoc,tenthuoc,sodangky,hamluong,donvitinh) VALUES ('VN-DQ1','Paracetamol','VD-1234-10','500mg','Viên');", null);
            // Four vouchers of November 2026 in store DK1: prescription DT1 (xbb), pharmacy sale
            // BL1 (xbl), receipt PN1 (ndt) and issue PX1 (xhb). The drug DQT carries the national
            // code VN-DQ1.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.chungtu WHERE namkt='2026' AND thangkt='11'; DELETE FROM current.pshdxn WHERE namkt='2026' AND thangkt='11'; DELETE FROM current.dmthuoc WHERE mahh='DQT'; DELETE FROM current.dmbenhnhan WHERE mabn LIKE 'DQ%';"
                + "DELETE FROM current.dmkhocp WHERE khocp='DK1'; INSERT INTO current.dmkhocp(khocp,diengiai,khoaduoc) VALUES ('DK1','Nhà thuốc',0);"
                + "INSERT INTO current.dmthuoc(mahh,tenhh,dvt,mathuoc_duocquocgia) VALUES ('DQT','Paracetamol 500mg','Viên','VN-DQ1'); INSERT INTO current.dmbenhnhan(mabn,holot,ten,gioitinh,ngaysinh,diachi) VALUES ('DQ1','Trần','Bình',1,'1980-01-01','Cần Thơ');"
                + "INSERT INTO current.chungtu(loaixn,sohd,mabn,makh,ngayhd,khole,dain,maicd,kqcdoan,userin,tenkhbl,xoa,thangkt,namkt) VALUES "
                + "('xbb','DT1','DQ1','DQK1','2026-11-10','DK1',1,'J02','Viêm họng','','',0,'11','2026'),('xbl','BL1','DQ2','DQK2','2026-11-10','DK1',1,'','','','Khách lẻ',0,'11','2026'),"
                + "('ndt','PN1','','NCC1','2026-11-10','DK1',0,'','','','',0,'11','2026'),('xhb','PX1','','DK1','2026-11-10','DK1',0,'','','','',0,'11','2026');"
                + "INSERT INTO current.pshdxn(loaixn,sohd,mabn,makh,ngayhd,khole,mahh,soluong,giaban,thanhtien,solo,handung,xoa,thangkt,namkt) VALUES "
                + "('xbb','DT1','DQ1','DQK1','2026-11-10','DK1','DQT',10,2000,20000,'L1','12/2027',0,'11','2026'),('xbl','BL1','DQ2','DQK2','2026-11-10','DK1','DQT',5,2000,10000,'L1','12/2027',0,'11','2026');");
        }

        /// <summary>Where the replacement keeps the pharmacy's sale BL1 (its code: year, month, day, patient, visit, number).</summary>
        static string KeptSale => Path.Combine(Folder, "Dqg", "00-000002", "hoa_don", "20261110-DQ2-DQK2-BL1-GPP.json");

        static ELogin Login()
        {
            // The whole of November 2026, the month of the seeded vouchers.
            var login = new ELogin("test", "2026", "11", new DateTime(2026, 11, 10));
            login.timeBC.tungay = new DateTime(2026, 11, 1);
            login.timeBC.denngay = new DateTime(2026, 11, 30);
            return login;
        }

        /// <summary>The EOptionDQG setting: both accounts on the replacement, with the pharmacy's password given.</summary>
        static void Accounts(string pharmacyPassword)
        {
            var option = new Option { VKindSend = V_KindSend.Send_Chungtu_ContainMaDQG };
            option.LoginBenhvien = new Login { usr = "benhvien01", pwd = "benhvien-mk", mainUrl = "http://localhost:8772/", thongtindonvi = new ThongTinDonVi { ma_co_so_kcb = "00-000001", ten_co_so_kcb = "Bệnh viện thử" } };
            option.LoginNhathuoc = new Login { usr = "nhathuoc01", pwd = pharmacyPassword, mainUrl = "http://localhost:8772/", thongtindonvi = new ThongTinDonVi { ma_co_so_kcb = "00-000002", ten_co_so_kcb = "Nhà thuốc thử" } };
            // The setting is stored as JSON under the EOptionDQG code; both accounts use the same
            // replacement address.
            coderun.setCode(coderun.v_coderun.EOptionDQG.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(option));
        }

        static string List(v_Lienthong kind) => string.Join(",", new DSChungtuOnHis(Login()).LoadData(kind).Select(x => x.Sohd).OrderBy(x => x));

        static ChungTuOnHis Document(v_Lienthong kind, string sohd) => new ChungTuOnHis(new DSChungtuOnHis(Login()).LoadData(kind).Single(x => x.Sohd == sohd));

        [Fact]
        public void Lists_of_each_kind_take_their_own_vouchers()
        {
            // Forgetting sends made by other tests keeps each list full, whatever order the tests
            // run in.
            CmdOver.Duocquocgia.ExecuteSQL(ForgetSent, null);
            Assert.Equal("DT1", List(v_Lienthong.Donthuoc));
            // The GPP list takes both the prescription sale (xbb) and the walk-in sale (xbl).
            Assert.Equal("BL1,DT1", List(v_Lienthong.HoadonGPP));
            Assert.Equal("PN1", List(v_Lienthong.Phieunhap));
            Assert.Equal("PX1", List(v_Lienthong.Phieuxuat));
        }

        [Fact]
        public void A_sale_names_its_own_buyer_when_one_walk_in_code_has_several_sales()
        {
            Accounts("nhathuoc-mk");
            CmdPgSQL.ExecuteSQL("DELETE FROM current.chungtu WHERE mabn='DQ9'; INSERT INTO current.chungtu(loaixn,sohd,mabn,makh,ngayhd,khole,dain,maicd,kqcdoan,userin,tenkhbl,xoa,thangkt,namkt) VALUES "
                + "('xbl','BL8','DQ9','DQK9','2026-10-05','DK1',1,'','','','Khách A',0,'10','2026'),('xbl','BL9','DQ9','DQK9','2026-10-06','DK1',1,'','','','Khách B',0,'10','2026');");
            // Both sales share patient DQ9 and visit DQK9; only the number BL9 tells them apart.
            var sale = new ChungTuOnHis("2026", "10", new DateTime(2026, 10, 6), "DQ9", "DQK9", "BL9", "xbl", v_Lienthong.HoadonGPP).GetHoadonGPP();
            Assert.Equal("Khách B", sale.ho_ten_khach_hang.Trim());
        }

        [Fact]
        public void A_prescription_and_a_sale_are_sent_and_the_sale_deleted_and_a_wrong_password_is_refused()
        {
            // The setting that the diagnosis of a prescription is split by (an unknown one opens a dialog).
            CmdPgSQL.ExecuteSQL("DELETE FROM current.coderun WHERE code LIKE 'dqg_token_%'; INSERT INTO current.system(id,tents,giatri) SELECT COALESCE(MAX(id),0)+1,'pcchandoan',';' FROM current.system HAVING COUNT(*) FILTER (WHERE tents='pcchandoan')=0;");
            Accounts("sai-mat-khau");
            // A refused send leaves BL1 on its list and logs one history row with the error text
            // checked below.
            var refused = Document(v_Lienthong.HoadonGPP, "BL1").SendByVLienthong();
            Assert.Equal(401, refused.StatusCode);
            Assert.Equal("BL1,DT1", List(v_Lienthong.HoadonGPP));

            Accounts("nhathuoc-mk");
            var prescription = Document(v_Lienthong.Donthuoc, "DT1").SendByVLienthong();
            var sale = Document(v_Lienthong.HoadonGPP, "BL1").SendByVLienthong();
            Assert.Equal("00-000001-DONTHUOC-000001", prescription.CommonResult.ma_don_thuoc_quoc_gia);
            Assert.Equal("00-000002-HOADON-000001", sale.CommonResult.ma_hoa_don);
            // The portal's codes are stored with each send, and a sent voucher leaves its list.
            Assert.Equal("2", CmdOver.Duocquocgia.GetString("SELECT COUNT(*) FROM duocquocgia.historyws WHERE outputs LIKE '%00-000001-DONTHUOC-000001%' OR outputs LIKE '%00-000002-HOADON-000001%'"));
            Assert.Equal("1", CmdOver.Duocquocgia.GetString("SELECT COUNT(*) FROM duocquocgia.historyws WHERE extraerr='Chưa xác thực tài khoản (Kiểm tra lại cấu hình liên thông)'"));
            // Sending DT1 as a prescription takes it off the prescription list only; it stays on
            // the GPP list.
            Assert.Equal("", List(v_Lienthong.Donthuoc));
            Assert.Equal("DT1", List(v_Lienthong.HoadonGPP));
            Assert.True(File.Exists(KeptSale));

            var sent = new ChungTuOnHis(new DSChungtuOnHis(Login()).LoadSended(v_Lienthong.HoadonGPP).Single());
            // Deleting a sent sale puts it back on its list and removes the replacement's file.
            Assert.Equal(200, sent.DeleteByVLienthong().StatusCode);
            Assert.Equal("BL1,DT1", List(v_Lienthong.HoadonGPP));
            Assert.False(File.Exists(KeptSale));
            // What the portal doesn't hold can't be deleted.
            Assert.Equal(404, Document(v_Lienthong.HoadonGPP, "BL1").DeleteByVLienthong().StatusCode);
        }
    }
}
