// Replacement of MISA AMIS's open sync API (stubs/Sync), not MISA's code: the calls of 019
// Misa/Amis/Option. api/oauth/actopen/connect gives a token to an app id, access code and company code
// it holds (Sync.Misa.json); apir/sync/actopen/save_dictionary and apir/sync/actopen/save, with that
// token in X-MISA-AccessToken, keep the company's dictionary entries and vouchers under
// <data folder>/Misa/<company>/ and answer {Success, ErrorMessage}. A voucher is refused when it is
// held already or names a customer, employee or item that the company's dictionary lacks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

public class MisaAmis
{
    readonly string folder;
    readonly JArray apps;
    readonly Dictionary<string, string> companyOfToken = new Dictionary<string, string>();

    public MisaAmis(string folder, JObject held)
    {
        this.folder = folder;
        apps = (JArray)held["apps"];
    }

    public void Handle(HttpListenerContext context)
    {
        var path = context.Request.Url.AbsolutePath.Trim('/');
        var body = Sync.Body(context);
        if (path == "api/oauth/actopen/connect")
        {
            var app = apps.FirstOrDefault(a => Same(a, body, "app_id") && Same(a, body, "access_code") && Same(a, body, "org_company_code"));
            if (app == null) { Refuse(context, "Sai app_id, access_code hoặc org_company_code", 401); return; }
            var token = Guid.NewGuid().ToString("N");
            companyOfToken[token] = (string)app["org_company_code"];
            Listener.Reply(context, new JObject { ["Success"] = true, ["ErrorMessage"] = "", ["Data"] = new JObject { ["access_token"] = token } }.ToString());
            return;
        }
        if (path != "apir/sync/actopen/save_dictionary" && path != "apir/sync/actopen/save") { Refuse(context, "Không có " + path, 404); return; }
        string company;
        if (!companyOfToken.TryGetValue(context.Request.Headers["X-MISA-AccessToken"] ?? "", out company) || company != (string)body["org_company_code"])
        {
            Refuse(context, "Access token không hợp lệ", 401);
            return;
        }
        var dictionaryFolder = Path.Combine(folder, company, "dictionary");
        var voucherFolder = Path.Combine(folder, company, "vouchers");
        Directory.CreateDirectory(dictionaryFolder);
        Directory.CreateDirectory(voucherFolder);
        foreach (var entry in Items(body, "Dictionary"))
        {
            var key = DictionaryKey(entry);
            if (key == null) { Refuse(context, "Danh mục không rõ loại hoặc mã: " + entry.ToString(Newtonsoft.Json.Formatting.None)); return; }
            File.WriteAllText(Path.Combine(dictionaryFolder, Sync.FileName(key)), entry.ToString());
        }
        var vouchers = Items(body, "Voucher").ToList();
        var errors = new List<string>();
        foreach (var voucher in vouchers)
        {
            var refid = (string)voucher["org_refid"] ?? "";
            if (refid == "" || File.Exists(Path.Combine(voucherFolder, Sync.FileName(refid)))) errors.Add("Chứng từ " + voucher["org_refno"] + " đã tồn tại");
            var codes = new[] { "1:" + voucher["account_object_code"], voucher.Value<string>("employee_code") is string e && e != "" ? "1:" + e : null }
                .Concat(Items(voucher, "detail").Select(d => "3:" + d["inventory_item_code"])).Where(x => x != null);
            foreach (var code in codes.Distinct().Where(c => !File.Exists(Path.Combine(dictionaryFolder, Sync.FileName(c)))))
                errors.Add("Chứng từ " + voucher["org_refno"] + ": danh mục " + code + " chưa có");
        }
        if (errors.Count > 0) { Refuse(context, string.Join("; ", errors)); return; }
        foreach (var voucher in vouchers) File.WriteAllText(Path.Combine(voucherFolder, Sync.FileName((string)voucher["org_refid"])), voucher.ToString());
        Listener.Reply(context, new JObject { ["Success"] = true, ["ErrorMessage"] = "" }.ToString());
    }

    /// <summary>"type:code" of a dictionary entry: 1 account objects, 3 items, 5 stocks, 6 units.</summary>
    static string DictionaryKey(JToken entry)
    {
        var type = (int?)entry["dictionary_type"];
        var field = type == 1 ? "account_object_code" : type == 3 ? "inventory_item_code" : type == 5 ? "stock_code" : type == 6 ? "unit_name" : null;
        var code = field == null ? null : (string)entry[field];
        return string.IsNullOrEmpty(code) ? null : type + ":" + code;
    }

    static IEnumerable<JToken> Items(JToken owner, string name) => ((owner as JObject)?.GetValue(name, StringComparison.OrdinalIgnoreCase) as JArray) ?? new JArray();

    static bool Same(JToken held, JObject sent, string key) => (string)held[key] == (string)sent[key];

    static void Refuse(HttpListenerContext context, string message, int status = 200) => Listener.Reply(context, new JObject { ["Success"] = false, ["ErrorMessage"] = message }.ToString(), status);
}
