using System;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.XForms.HosAdmin.Reports;
using Xunit;

namespace XForms.Tests
{
    /// <summary>The TV board of 007: the visits of today in this machine's room, reloaded on refresh.</summary>
    public class HosQualityTests
    {
        static void Visit(string mabn, int waitMinutes)
        {
            var day = DateTime.Today.AddHours(8);
            CmdPgSQL.ExecuteSQL("INSERT INTO current.psdangky(mabn,makb,maba,ngaydk) VALUES ({0},{0},'',{1});".toVFormat(mabn.toPgVAR(), day.ToString("yyyy-MM-dd HH:mm:ss").toPgVAR()));
            CmdPgSQL.ExecuteSQL("INSERT INTO current.khambenh(mabn,makb,maba,maphong,ngaykcb,dakham,xoa) VALUES ({0},{0},'','TV1',{1},1,0);".toVFormat(mabn.toPgVAR(), day.AddMinutes(waitMinutes).ToString("yyyy-MM-dd HH:mm:ss").toPgVAR()));
        }

        [Fact]
        public void Board_shows_the_visits_of_today_in_this_machines_room_and_the_refresh_shows_new_ones()
        {
            // The form makes the tables it reads (a fresh database has none).
            using (var frm = new XFrmThoiGianKB_TV())
            {
                CmdPgSQL.ExecuteSQL("DELETE FROM current.khambenh WHERE maphong='TV1'; DELETE FROM current.psdangky WHERE mabn LIKE 'TV1%'; DELETE FROM current.ngaylv WHERE ngay >= CURRENT_DATE;"
                    + "DELETE FROM current.cauhinhmay WHERE UPPER(tenmayw)=UPPER({0}); INSERT INTO current.cauhinhmay(module,tenmayw,tenmay,maphong,tenphong) VALUES ('Prescription',{0},{0},'TV1','Phòng khám TV1');".toVFormat(Environment.MachineName.toPgVAR())
                    + "INSERT INTO current.ngaylv(ngay) VALUES (CURRENT_DATE); INSERT INTO current.system(id,tents,giatri) SELECT * FROM (VALUES (1,'mabvbh','00000'),(4,'tenbv','Bệnh viện thử'),(5,'diachi','Cần Thơ')) v(id,tents,giatri) WHERE NOT EXISTS (SELECT 1 FROM current.system s WHERE s.tents=v.tents);");
                Visit("TV1A", 10);
                Visit("TV1B", 20);
                frm.Show();
                Assert.Equal(new[] { "Số lượt phòng khám :", "2 Lượt" }, frm.GetRow(0));
                Assert.Equal("15 Phút", frm.GetRow(1)[1]);
                Assert.Equal("Phòng khám TV1 ", frm.ThoiGianKB_TV.Tenphongkham);

                Visit("TV1C", 45);
                frm.LoadData();
                Assert.Equal("3 Lượt", frm.GetRow(0)[1]);
                Assert.Equal("25 Phút", frm.GetRow(1)[1]);
            }
        }
    }
}
