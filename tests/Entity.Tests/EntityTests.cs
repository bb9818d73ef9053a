/*
 * Tests entity rules: report period filters, fee discount splits, invoice labels, fee summary rows
 * read from current.congno, and revenue unit lookups through static dictionaries. They also cover
 * insurance cost statements, entity names, JSON round trips and export formats. Tests that touch
 * the database write their own rows with parameters, deleting old ones first, and remove them
 * afterwards. Tests that set static state reset it in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosBHXH.EBKChiPhiKCB;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Reports.DoanhThuDKTPCT;
using PELBETOR.Entity.HosFees.Utils;
using Xunit;

namespace Entity.Tests
{
    public class ReportAndFeeTests
    {
        [Fact]
        public void Report_period_filter_by_day_or_by_year_and_month()
        {
            // Quarter II of 2024: with no date column, the filter compares the year and month
            // columns joined as text, so April to June become '202404' and '202406'.
            var time = new ETimeBC { loaibc = v_LoaiBC.QuiII, tungay = new DateTime(2024, 4, 1), denngay = new DateTime(2024, 6, 30) };
            var byMonth = time.xCreateConditionLoaiBC("", "thangkt", "namkt");
            Assert.Contains("COALESCE(namkt,'') || COALESCE(thangkt,'') >= '202404'", byMonth);
            Assert.Contains("COALESCE(namkt,'') || COALESCE(thangkt,'') <= '202406'", byMonth);

            // For a free date range, the date column is used on its own and the month column is
            // left out; with no columns at all the condition is the constant ' true '.
            time.loaibc = v_LoaiBC.KhoangThoiGian;
            var byDay = time.xCreateConditionLoaiBC("ngayct", "thangkt", "namkt");
            Assert.Contains("CAST(ngayct AS DATE) >=", byDay);
            Assert.DoesNotContain("thangkt", byDay);
            Assert.Equal(" true ", time.xCreateConditionLoaiBC("", "", ""));
        }

        [Fact]
        public void Discount_is_taken_from_services_first_then_from_regular_amounts()
        {
            // Discount 150 plus loss 50 makes 200 to spread. The services take 120, all they have,
            // and the remaining 80 comes off the regular 300, leaving 220.
            var mg = new SaiMienGiamPSCT { Miengiam = 150, Thatthu = 50, Tien_dichvu = 120, Tien_thuong = 300 };
            mg.CalMGTT();
            Assert.Equal(120, mg.calMGTTDichVu);
            Assert.Equal(0, mg.Thucthu_dichvu);
            Assert.Equal(80, mg.calMGTTThuong);
            Assert.Equal(220, mg.Thucthu_thuong);

            // With no discount or loss, both amounts are collected in full.
            var none = new SaiMienGiamPSCT { Tien_dichvu = 120, Tien_thuong = 300 };
            none.CalMGTT();
            Assert.Equal(120, none.Thucthu_dichvu);
            Assert.Equal(300, none.Thucthu_thuong);
        }

        [Fact]
        public void Invoice_labels_join_symbol_and_book_once_per_call()
        {
            // Calling SetCalProperty twice checks that the labels are rebuilt on each call, not
            // appended to.
            var invoice = new InvoiceInfo { pKyHieu = "AA/24E", pQuyen = "01", pNgayHd = new DateTime(2024, 3, 5), thucthu = 15000 };
            invoice.SetCalProperty();
            invoice.SetCalProperty();
            Assert.Equal("AA/24E-01", invoice.pKyHieuQuyen);
            Assert.Equal("01-AA/24E", invoice.pQuyenKyHieu);
            // The two-digit year comes from the invoice date in 2024.
            Assert.Equal("24", invoice.pNam2So);
            Assert.Equal("Ngày 05 tháng 03 năm 2024", invoice.pNgayHdNgayThangNam);
        }

        [Fact]
        public void Fee_summary_row_reads_the_patients_debt_when_paid_and_owed_differ()
        {
            // The congno entity is checked before the rows are written; the test patient's old
            // rows are deleted first so a repeated run finds only one.
            PELBETOR.ClsPostgres.ClsDBStruc.Check(typeof(PELBETOR.Entity.current.congno));
            var prms = new System.Collections.Hashtable { { "@mabn", "ENTITYTEST" }, { "@makb", "KB01" } };
            PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("DELETE FROM current.congno WHERE mabn = @mabn;", prms);
            PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("INSERT INTO current.congno (mabn, makb, xoa, miengiam, thatthu) VALUES (@mabn, @makb, 0, 5000, 300);", prms);

            // Paid 1000 against 0 owed by the patient gives a difference of 1000. The discount
            // 5000 and loss 300 come from the congno row of patient ENTITYTEST and visit KB01,
            // matched through SoID.
            var row = new PELBETOR.Entity.HosFees.Reports.TongHopDV.ChiTiet_BL { MaBN = "ENTITYTEST", SoID = "KB01", NoiTru = 0, ThucThu = 1000, BNTra = 0 };
            Assert.Equal(1000, row.Lech_BNTra);
            Assert.Equal(5000, row.MienGiam);
            Assert.Equal(300, row.ThatThu);
            PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("DELETE FROM current.congno WHERE mabn = @mabn;", prms);
        }

        [Fact]
        public void Revenue_by_unit_takes_a_package_drug_of_a_doctor_with_no_unit()
        {
            // The revenue lookups read these static dictionaries: a doctor NV01 with no unit and
            // an empty unit list.
            ClsInitDoanhThu.dicdmnhanvien = new System.Collections.Generic.Dictionary<string, PELBETOR.Entity.current.dmnhanvien> { { "NV01", new PELBETOR.Entity.current.dmnhanvien { manv = "NV01" } } };
            ClsInitDoanhThu.dicdmdonvi = new System.Collections.Generic.Dictionary<string, PELBETOR.Entity.current.dmdonvi>();
            try
            {
                // A package drug for that doctor gets an empty unit code.
                Assert.Equal("", new doanhthu_cphi_thuoctrongoi { MaNV = "NV01" }.MaDV_NV);
            }
            finally
            {
                // Both static dictionaries are cleared so this test's lookups do not leak into
                // other tests.
                ClsInitDoanhThu.dicdmnhanvien = null;
                ClsInitDoanhThu.dicdmdonvi = null;
            }
        }

        [Fact]
        public void Cost_statement_splits_insured_and_out_of_scope_lines()
        {
            var bk = new EBKChiPhiKCB(v_LoaiBangKe.KhamBenh, Option.v_LayGiaBV.LayGiaBH);
            var dvkt = new DSACH_CHI_TIET_DVKT();
            dvkt.CHI_TIET_DVKT.Add(new CHI_TIET_DVKT { MA_NHOM = "1", TEN_DICH_VU = "Khám bệnh", PHAM_VI = 1, SO_LUONG = 2, DON_GIA = 50000, TYLE_TT = 100, MUC_HUONG = 80, quyet_dinh = PELBETOR.Entity.Enum.BHXH.v_QuyetDinh.QD4210, ma_lydo_vvien = "1", NGAY_YL = "202403050800" });
            dvkt.CHI_TIET_DVKT.Add(new CHI_TIET_DVKT { MA_NHOM = "1", TEN_DICH_VU = "Siêu âm yêu cầu", PHAM_VI = 2, SO_LUONG = 1, DON_GIA = 30000, TYLE_TT = 100, MUC_HUONG = 80, quyet_dinh = PELBETOR.Entity.Enum.BHXH.v_QuyetDinh.QD4210, NGAY_YL = "202403050900" });
            bk.AddPhanChiPhi(dvkt);
            bk.CalFooter();

            // Both lines stay in the statement, the out-of-scope one keeping its name with no
            // insured amount.
            Assert.Equal(2, bk.PhanChiPhi.Count);
            Assert.Equal(130000, bk.Footer.TongCP);
            Assert.Equal(80000, bk.Footer.QuyBHYT);
            Assert.Equal(20000, bk.Footer.Cungchitra);
            Assert.Equal(30000, bk.Footer.Khac);
            Assert.Equal(50000, bk.Footer.Tutra);
            var ngoaiPhamVi = bk.PhanChiPhi.Single(x => x.PHAM_VI == 2);
            Assert.Equal(0, ngoaiPhamVi.ThanhtienBH);
            Assert.Equal("Siêu âm yêu cầu", ngoaiPhamVi.Ten);
        }

        [Fact]
        public void Hepatitis_c_programme_drug_goes_to_the_other_source_not_the_patient()
        {
            // The dossier load puts a funded hepatitis C drug outside insurance scope (PHAM_VI 2).
            var thuoc = new CHI_TIET_THUOC { PHAM_VI = 2, SO_LUONG = 28, DON_GIA = 10000, TYLE_TT = 100, MUC_HUONG = 80, tonghop_sdnguonkhac = 1, viemganc = 1 };
            // 28 × 10000 = 280000, all of it charged to the other source and none to the patient.
            Assert.Equal(280000, thuoc.THANH_TIEN);
            Assert.Equal(280000, thuoc.T_NGUONKHAC);
            Assert.Equal(0, thuoc.T_BNTT);
        }
    }

    public class EntityRuleTests
    {
        [Fact]
        public void Table_registries_create_every_table_entity()
        {
            // Each registry returns its entity's schema-qualified table name, including one
            // outside the current schema.
            Assert.Equal("current.dmicd", currentObj.dmicd.OfTable());
            Assert.Equal("hrm.abcqui", currentObj.abcqui.OfTable());
            // A registry in another namespace must also yield its entity.
            Assert.NotNull(PELBETOR.Entity.WiseEyeOn39.currentObj.YSchedules);
        }

        [Fact]
        public void Patient_info_checks_record_numbers_and_survives_its_json()
        {
            // A child record of an inpatient record is refused until MabaTTCon is set.
            var info = new BenhnhanInfo(KindBenhnhan.BANoitruTTCon, "BN01", "KB01", "BA01", "", "") { Holot = "Nguyễn Văn", Ten = "An" };
            Assert.Throws<Exception>(() => info.CheckInputInfo());
            info.MabaTTCon = "BA01.1";
            info.CheckInputInfo();

            // Stored into SMS content and read back, the kind and the child record number must
            // survive.
            var content = new PELBETOR.Entity.Smscenter.RooDb.content();
            content.SetBenhnhanInfo(info);
            var back = content.GetBenhnhanInfo();
            Assert.Equal(KindBenhnhan.BANoitruTTCon, back.KindBenhnhan);
            Assert.Equal("BA01.1", back.MabaTTCon);
            // The custom JSON leaves out Hotenbenhnhan.
            Assert.DoesNotContain("Hotenbenhnhan", info.ToCustomJson());
        }

        [Fact]
        public void Sms_template_fields_get_one_key_per_position()
        {
            // Three comma-separated fields give keys numbered by position 0 to 2, so the repeated
            // 'Tên' still gets a key of its own.
            var template = new PELBETOR.Entity.Sms.templatebv { content = "Tên,Ngày,Tên" };
            var keys = template.CreateDataFields().AsEnumerable().Select(r => r.Field<string>("maso")).ToList();
            Assert.Equal(new[] { "pNoidung_0", "pNoidung_1", "pNoidung_2" }, keys);
        }

        [Fact]
        public void Names_that_callers_store_or_compare_bind_to_the_right_values()
        {
            // A fresh response defaults to KhongTonTai and CreateAndUpdate.
            var dqg = new PELBETOR.Entity.DQG.ResponseResult();
            Assert.Equal(PELBETOR.Entity.DQG.v_ConditionDataInput.KhongTonTai, dqg.CheckDuLieuDauVao);
            Assert.Equal(PELBETOR.Entity.DQG.v_Send.CreateAndUpdate, dqg.vSend);
            Assert.NotEqual("", PELBETOR.Entity.Enum.Enum_dg.v_NhathuocOptionInvoiceToString(PELBETOR.Entity.HosFees.Hddt.v_NhathuocOptionInvoice.NoUseHoahao));
            // An unknown attendance kind '?' falls back to ChamcongSang.
            Assert.Equal(PELBETOR.Entity.WiseEyeOn39.v_LoaiChamcong.ChamcongSang,
                new PELBETOR.Entity.WiseEyeOn39.Chamcong.lichtrucchitiet { v_LoaiChamcong = "?" }.GetLoaiChamcong());
            Assert.Equal(Loai_KCB.enNgoaiTru, "NGOAI_TRU".ToEnum<Loai_KCB>());
            // psxml.loaihosokcb stores the name of the dossier kind; sendData's get_psxml joins visits on 'NGOAI_TRU'.
            Assert.Equal("NGOAI_TRU", PELBETOR.Entity.Enum.BHXH.v_LoaiHoSoKCB.NgoaiTru.toVString());

            // A decimal column converted through Newtonsoft JSON must land in the property of the
            // same mixed-case name, keeping 12.5.
            var table = new DataTable();
            table.Columns.Add("tt_giupviec_ttI", typeof(decimal));
            table.Rows.Add(12.5m);
            Assert.Equal(12.5m, table.ToListByNewtonJson<PELBETOR.Entity.HosHrm.EPTTT.phucap>().Single().tt_giupviec_ttI);
        }

        [Fact]
        public void Lab_print_layouts_read_each_forms_own_setting()
        {
            // Two settings rows, one per lab form, get distinct values, so each design property
            // shows which key it read.
            PELBETOR.ClsPostgres.ClsDBStruc.Check(typeof(PELBETOR.Entity.current.system));
            var prms = new System.Collections.Hashtable { { "@st", "sinhthiet.design" }, { "@tb", "tebaotucung.design" } };
            PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("DELETE FROM current.system WHERE tents IN (@st, @tb); INSERT INTO current.system (tents, giatri) VALUES (@st, 'biopsy'), (@tb, 'cytology');", prms);
            try
            {
                var system = new PELBETOR.Entity.HosLabor.ESystem();
                Assert.Equal("biopsy", system.sinhthiet_design);
                Assert.Equal("cytology", system.tebaotucung_design);
            }
            finally
            {
                // The rows are removed even if an assertion fails.
                PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("DELETE FROM current.system WHERE tents IN (@st, @tb);", prms);
            }
        }

        [Fact]
        public void Arv_export_writes_insurance_dates_and_blanks_empty_ones()
        {
            // Dates are written as yyyyMMdd HH:mm:ss; DateTime.MinValue, the unset date, gives an
            // empty string.
            var bn = new PELBETOR.Entity.Lorrinor.XmlArv.Benh_nhan { Ngay_sinh = new DateTime(1990, 3, 5, 7, 8, 9) };
            Assert.Equal("19900305 07:08:09", bn.m_Ngay_sinh);
            bn.Ngay_sinh = DateTime.MinValue;
            Assert.Equal("", bn.m_Ngay_sinh);
        }

        [Fact]
        public void Arv_start_flag_is_0_for_a_start_elsewhere_before_treatment_here()
        {
            // ARV started in June 2023, before treatment here began in March 2024, gives 0. A
            // start on the treatment's own day gives 1, even though treatment began at 09:30 and
            // the ARV date is at midnight.
            var ba = new PELBETOR.Entity.Lorrinor.XmlArv.Benh_an { ngaybatdaudt = new DateTime(2024, 3, 5, 9, 30, 0), Ngay_khoi_lieu_arv = new DateTime(2023, 6, 1) };
            Assert.Equal(0, ba.m_Khoi_lieu_arv_tai_cs);
            ba.Ngay_khoi_lieu_arv = new DateTime(2024, 3, 5);
            Assert.Equal(1, ba.m_Khoi_lieu_arv_tai_cs);
        }
    }
}
