using System;
using System.Reflection;
using PELBETOR.ClsPostgres;
using Xunit;

namespace SmsTimer.Tests
{
    /// <summary>J4: one pass of PELBETOR.SmsTimer over smscenter.content on the SmsCenter database.</summary>
    public class SmsTimerTests
    {
        private static void RunMain()
        {
            Assembly.Load("PELBETOR.SmsTimer").GetType("PELBETOR.SmsTimer.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
        }

        private const string Insert = "INSERT INTO smscenter.content(mabn,makb,phone,rawcontent,idtemplate,kindsendstr,createdate,timersend,resultsendstr) VALUES ";

        [Fact]
        public void Pass_PicksOnlyDueTimerRowsStillSending_AndTheFeatureTokenRefusesThem()
        {
            // The hospital's settings on the main database that the pass reads (an unknown one shows a dialog).
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.system));
            CmdPgSQL.ExecuteSQL("INSERT INTO current.system(id,tents,giatri) SELECT * FROM (VALUES (1,'mabvbh','00000'),(4,'tenbv','Bệnh viện thử'),(5,'diachi','Cần Thơ')) v(id,tents,giatri) " +
                "WHERE NOT EXISTS (SELECT 1 FROM current.system s WHERE s.tents=v.tents);");
            new PELBETOR.Adapter.Sms.InCenter(); // creates the database and its tables, as the pass does
            var sms = CmdOver.SmsCenter;
            sms.ExecuteSQL("DELETE FROM smscenter.content;", null);
            sms.ExecuteSQL(Insert +
                "('T1','1','0912000001','not due','t','Timer',now(),now()+interval '2 day','Sending')," +
                "('T2','1','0912000002','not timer','t','Immediate',now(),now()-interval '1 day','Sending')," +
                "('T3','1','0912000003','already sent','t','Timer',now(),now()-interval '1 day','Success');", null);
            RunMain();
            Assert.Equal("0", sms.GetString("SELECT COUNT(*) FROM smscenter.content WHERE resultsendtime IS NOT NULL"));

            // A Timer row from an earlier day still Sending is due; without a token the send refuses it.
            sms.ExecuteSQL(Insert + "('T4','1','0912000004','due','t','Timer',now(),now()-interval '1 day','Sending');", null);
            var ex = Assert.Throws<TargetInvocationException>(() => RunMain());
            Assert.Equal("ĐÃ QUÁ HẠN SỬ DỤNG", ex.InnerException.Message);
            Assert.Equal("Sending", sms.GetString("SELECT resultsendstr FROM smscenter.content WHERE mabn='T4'"));
        }
    }
}
