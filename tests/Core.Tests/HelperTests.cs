using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using PELBETOR.Common;
using Xunit;

namespace Core.Tests
{
    public class HelperTests
    {
        [Theory]
        [InlineData(0, "Không đồng chẵn")]
        [InlineData(15, "Mười lăm đồng chẵn")]
        [InlineData(21, "Hai mươi mốt đồng chẵn")]
        [InlineData(105, "Một trăm linh năm đồng chẵn")]
        [InlineData(1250000, "Một triệu hai trăm năm mươi nghìn đồng chẵn")]
        [InlineData(1000015, "Một triệu không trăm mười lăm đồng chẵn")]
        public void Amount_in_words(double amount, string words)
        {
            // Attribute arguments cannot be decimal, so the amounts arrive as double and are cast
            // here.
            Assert.Equal(words, ((decimal)amount).ToStringNumberVN());
        }

        [Fact]
        public void Dates_read_and_written_in_the_formats_the_code_uses()
        {
            Assert.Equal(new DateTime(2024, 3, 9), "09/03/2024".toDateTime());
            Assert.Equal(new DateTime(2024, 3, 9, 14, 5, 0), "202403091405".toDateTime("yyyyMMddHHmm"));
            // Text that cannot be parsed gives a date that IsNullDateInDB treats as null.
            Assert.True("không phải ngày".toDateTime().IsNullDateInDB());
            Assert.True(((DateTime?)null).IsNullDateInDB());
            Assert.Equal("09/03/2024", new DateTime(2024, 3, 9).toStringChuan());
            Assert.Equal("'2024-03-09'::date", new DateTime(2024, 3, 9, 8, 0, 0).toPgCompareDate());
            Assert.Equal("1.5 x", "{0} x".toVFormat(1.5m));
        }

        [Fact]
        public void Values_from_editors_are_set_by_property_type()
        {
            var e = new dmtest { ngaykt = new DateTime(2024, 1, 1), loai = 3 };
            // The property name matches regardless of case, and an empty string sets the nullable
            // date to null.
            e.ForceSetValueProperty("NGAYKT", "");
            e.ForceSetValueProperty("sotien", "12.5");
            e.ForceSetValueProperty("trangthai", "DaGui");
            // DBNull on a nullable int sets null rather than failing.
            e.ForceSetValueProperty("loai", DBNull.Value);
            Assert.Null(e.ngaykt);
            Assert.Equal(12.5m, e.sotien);
            Assert.Equal(v_TrangThai.DaGui, e.trangthai);
            Assert.Null(e.loai);
        }

        [Fact]
        public void Fetch_posts_json_and_returns_the_reply()
        {
            // Port 0 lets the system choose a free port. The probe is stopped so HttpListener can
            // bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            string received = null;
            var server = Task.Run(() =>
            {
                // GetContext blocks until one request arrives, so the server answers exactly one
                // call.
                var ctx = listener.GetContext();
                using (var reader = new StreamReader(ctx.Request.InputStream)) received = reader.ReadToEnd();
                var reply = Encoding.UTF8.GetBytes("{\"RPLY\":{\"ERROR\":\"0\"}}");
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            string result = Fetch.Json("POST", $"http://127.0.0.1:{port}/smsbn/api", "{\"a\":1}");
            // The wait is capped at 5 seconds so a server that never finishes cannot hold the
            // test.
            server.Wait(5000);
            listener.Stop();
            Assert.Equal("{\"a\":1}", received);
            Assert.Equal("0", result.GetValueJSONByPathForce("RPLY.ERROR"));
        }
    }
}
