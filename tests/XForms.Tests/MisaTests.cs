using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.current;
using PELBETOR.XForms.Misa.Amis;
using Xunit;

namespace XForms.Tests
{
    /// <summary>012's MISA AMIS screen: the vouchers of the chosen days, read through the Misa adapter.</summary>
    public class MisaTests
    {
        [Fact]
        public void XFrmSync_lists_the_visits_and_receipts_of_the_days_chosen()
        {
            foreach (var t in new[] { typeof(psdangky), typeof(dmbenhnhan), typeof(chidinhcls), typeof(dmdoituong), typeof(pshdxn), typeof(bnnoitru), typeof(thuchi), typeof(thangkt) })
                ClsDBStruc.Check(t);
            string thang = DateTime.Today.ToString("MM"), nam = DateTime.Today.ToString("yyyy"), ngay = DateTime.Today.ToString("yyyy-MM-dd");
            CmdPgSQL.ExecuteSQL("DELETE FROM current.psdangky WHERE mabn LIKE 'MS%'; DELETE FROM current.thuchi WHERE mabn LIKE 'MS%'; DELETE FROM current.dmbenhnhan WHERE mabn LIKE 'MS%';"
                + "DELETE FROM current.thangkt WHERE thangkt='" + thang + "' AND namkt='" + nam + "';"
                + "INSERT INTO current.thangkt(thangkt,namkt,ngaybd,ngaykt) VALUES ('" + thang + "','" + nam + "',date_trunc('month',CURRENT_DATE),date_trunc('month',CURRENT_DATE) + interval '1 month - 1 day');"
                + "INSERT INTO current.dmbenhnhan(mabn,holot,ten,gioitinh,diachi) VALUES ('MS1','Trần','Bình',1,'Cần Thơ'),('MS2','Lê','Hoa',0,'Hậu Giang');"
                + "INSERT INTO current.psdangky(mabn,makb,maba,mathe,ttkham,ngaydk,thangkt,namkt,tuoi,dvttuoi,tienthu,mienchitra,dain) VALUES ('MS1','MS1','','DN123',1,'" + ngay + " 08:00','" + thang + "','" + nam + "',30,1,0,0,1);"
                + "INSERT INTO current.thuchi(mabn,makb,soct,xoa,loai,ngayct,thangkt,namkt,thucthubh,thucthutp) VALUES ('MS2','MS2','PT0001',0,'pt','" + ngay + " 09:00','" + thang + "','" + nam + "',0,50000);");

            using (var frm = new XFrmSync(thang, nam, DateTime.Today))
            {
                frm.Show();
                Application.DoEvents();
                ((Button)typeof(XFrmSync).GetField("btnXem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
                var dt = (DataTable)((DevExpress.XtraGrid.GridControl)typeof(XFrmSync).GetField("gridControl_DanhSach", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).DataSource;
                var rows = dt.Select("mabn LIKE 'MS%'", "mabn");
                Assert.Equal(2, rows.Length);
                Assert.Equal("Trần Bình|", rows[0]["bn_hoten"] + "|" + rows[0]["soct"]);
                Assert.Equal("Lê Hoa|PT0001|50000", rows[1]["bn_hoten"] + "|" + rows[1]["soct"] + "|" + Convert.ToDecimal(rows[1]["pstp"]).ToString("0"));
            }
        }
    }
}
