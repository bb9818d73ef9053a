// Replacement of the health ministry's data portal (current.system congdulieuyte.url), not its code: the
// SOAP calls guiTTNV (check-in) and guiTTXV (check-out) of HosBHXH.ABYT. Accounts come from
// Insurance.Portal.json; each message is kept under <data>/Portal/<MA_LK>.<call>.xml.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml.Linq;

public class Portal
{
    public class Account { public string username, password; }

    readonly string data;
    readonly Account[] accounts;

    public Portal(string folder)
    {
        data = Path.Combine(folder, "Portal");
        Directory.CreateDirectory(data);
        accounts = new JavaScriptSerializer().Deserialize<Account[]>(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Portal).Assembly.Location), "Insurance.Portal.json")));
    }

    public void Handle(HttpListenerContext context)
    {
        string answer = "WSPortal";
        if (context.Request.HttpMethod == "POST")
        {
            var call = XDocument.Load(context.Request.InputStream).Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
            string Arg(string name) => (string)call.Element(name) ?? "";
            var result = Receive(call.Name.LocalName, Arg("_usr"), Arg("_pwd"), Arg("xmlData"));
            answer = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + call.Name.LocalName + "Response><" + call.Name.LocalName + "Return>" + SecurityElement.Escape(result) + "</" + call.Name.LocalName + "Return></"
                + call.Name.LocalName + "Response></soap:Body></soap:Envelope>";
        }
        Listener.Reply(context, answer, 200, "text/xml");
    }

    /// <summary>One message (base64 of its XML): Action_Type 0 keeps it, 2 replaces one already kept.</summary>
    string Receive(string call, string usr, string pwd, string xmlData)
    {
        string Result(string code, string message, string id = "") => "<Result><Error_Code>" + code + "</Error_Code><Error_Message>" + SecurityElement.Escape(message) + "</Error_Message><Transaction_ID>" + id + "</Transaction_ID></Result>";
        if (!accounts.Any(a => a.username == usr && a.password == pwd)) return Result("401", "Sai tài khoản hoặc mật khẩu");
        XElement message;
        try { message = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(xmlData))); }
        catch (Exception ex) { return Result("205", "Không đọc được thông điệp: " + ex.Message); }
        var maLK = message.Descendants("MA_LK").FirstOrDefault()?.Value.Trim() ?? "";
        if (maLK == "") return Result("205", "Thông điệp thiếu MA_LK");
        var file = Path.Combine(data, maLK + "." + call + ".xml");
        if (message.Descendants("Action_Type").FirstOrDefault()?.Value == "2" && !File.Exists(file)) return Result("404", "Chưa có hồ sơ " + maLK + " để cập nhật");
        File.WriteAllText(file, message.ToString());
        return Result("0", "", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
    }
}
