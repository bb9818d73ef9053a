// Replacement of the national drug database's interchange API (stubs/Sync), not its code: the calls of
// 006 DQG/OnPortal. api/tai_khoan/dang_nhap gives a Bearer token to an account it holds
// (Sync.Dqg.json: usr, pwd and the facility code ma_co_so); POST api/lien_thong/<kind> (don_thuoc,
// hoa_don, phieu_nhap, phieu_xuat) keeps the document of the token's facility under
// <data folder>/Dqg/<ma_co_so>/<kind>/ and answers its national code; DELETE
// api/lien_thong/<kind>/<ma_co_so>/<code> removes a kept one and refuses one it doesn't hold.
using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

public class Dqg
{
    readonly string folder;
    readonly JArray accounts;

    public Dqg(string folder, JObject held)
    {
        this.folder = folder;
        accounts = (JArray)held["accounts"];
        Directory.CreateDirectory(folder);
    }

    /// <summary>The key field of each kind's document, its facility field and its lines.</summary>
    static readonly string[][] kinds =
    {
        new[] { "don_thuoc", "ma_don_thuoc_co_so_kcb", "thong_tin_don_vi.ma_co_so_kcb", "thong_tin_don_thuoc" },
        new[] { "hoa_don", "ma_hoa_don", "ma_co_so", "hoa_don_chi_tiet" },
        new[] { "phieu_nhap", "ma_phieu", "ma_co_so", "chi_tiet" },
        new[] { "phieu_xuat", "ma_phieu", "ma_co_so", "chi_tiet" },
    };

    public void Handle(HttpListenerContext context)
    {
        var parts = context.Request.RawUrl.Split('?')[0].Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
        var method = context.Request.HttpMethod;
        if (method == "POST" && string.Join("/", parts) == "api/tai_khoan/dang_nhap")
        {
            var body = Sync.Body(context);
            var account = accounts.FirstOrDefault(a => (string)a["usr"] == (string)body["usr"] && (string)a["pwd"] == (string)body["pwd"]);
            if (account == null) { Listener.Reply(context, new JObject { ["code"] = 401, ["message"] = "Sai tên đăng nhập hoặc mật khẩu" }.ToString(), 401); return; }
            var token = Guid.NewGuid().ToString("N");
            File.WriteAllText(Path.Combine(folder, "token." + token), (string)account["usr"]);
            Listener.Reply(context, new JObject { ["code"] = 200, ["message"] = "Đăng nhập thành công", ["data"] = new JObject { ["token"] = token, ["token_type"] = "Bearer" } }.ToString());
            return;
        }
        var kind = parts.Length >= 3 && parts[0] == "api" && parts[1] == "lien_thong" ? kinds.FirstOrDefault(k => k[0] == parts[2]) : null;
        if (kind == null || !(method == "POST" && parts.Length == 3 || method == "DELETE" && parts.Length == 5)) { Answer(context, 404, "Không có " + method + " " + string.Join("/", parts)); return; }
        var facility = Facility(context);
        if (facility == null) { Answer(context, 401, "Chưa xác thực tài khoản"); return; }
        var kindFolder = Path.Combine(folder, facility, kind[0]);
        Directory.CreateDirectory(kindFolder);
        var codeField = kind[0] == "don_thuoc" ? "ma_don_thuoc_quoc_gia" : "ma_hoa_don";
        if (method == "DELETE")
        {
            var kept = Path.Combine(kindFolder, Sync.FileName(parts[4]));
            if (parts[3] != facility) { Answer(context, 403, "Cơ sở " + parts[3] + " không thuộc tài khoản"); return; }
            if (!File.Exists(kept)) { Answer(context, 404, "Không tìm thấy " + parts[4]); return; }
            var national = (string)JObject.Parse(File.ReadAllText(kept))["ma_quoc_gia"];
            File.Delete(kept);
            Listener.Reply(context, new JObject { ["Code"] = 200, ["mess"] = "Đã xóa " + parts[4], [codeField] = national }.ToString());
            return;
        }
        var document = Sync.Body(context);
        var key = (string)document[kind[1]];
        if (string.IsNullOrEmpty(key) || !(document[kind[3]] is JArray lines) || lines.Count == 0) { Answer(context, 400, "Thiếu " + kind[1] + " hoặc " + kind[3]); return; }
        if ((string)document.SelectToken(kind[2]) != facility) { Answer(context, 403, "Cơ sở " + document.SelectToken(kind[2]) + " không thuộc tài khoản"); return; }
        var file = Path.Combine(kindFolder, Sync.FileName(key));
        // A document sent again under its key is updated and keeps its national code.
        var code = File.Exists(file) ? (string)JObject.Parse(File.ReadAllText(file))["ma_quoc_gia"]
            : facility + "-" + kind[0].ToUpperInvariant().Replace("_", "") + "-" + NextNumber(kind[0]).ToString("000000");
        File.WriteAllText(file, new JObject { ["ma_quoc_gia"] = code, ["document"] = document }.ToString());
        Listener.Reply(context, new JObject { ["Code"] = 200, ["mess"] = "Thành công", [codeField] = code }.ToString());
    }

    /// <summary>The facility of the account whose Bearer token the request carries, or null.</summary>
    string Facility(HttpListenerContext context)
    {
        var header = context.Request.Headers["Authorization"] ?? "";
        var token = header.StartsWith("Bearer ") ? header.Substring(7).Trim() : "";
        var file = Path.Combine(folder, "token." + token);
        if (token.Length == 0 || token.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || token.Contains("..") || !File.Exists(file)) return null;
        var usr = File.ReadAllText(file);
        return (string)accounts.FirstOrDefault(a => (string)a["usr"] == usr)?["ma_co_so"];
    }

    /// <summary>The next number of a kind's national codes, counted in the data folder.</summary>
    int NextNumber(string kind)
    {
        var counter = Path.Combine(folder, kind + ".number");
        var next = (File.Exists(counter) ? int.Parse(File.ReadAllText(counter)) : 0) + 1;
        File.WriteAllText(counter, next.ToString());
        return next;
    }

    static void Answer(HttpListenerContext context, int status, string message) => Listener.Reply(context, new JObject { ["Code"] = status, ["mess"] = message }.ToString(), status);
}
