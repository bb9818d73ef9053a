// Replacement of the social-insurance assessment gateway (current.system congdulieuBHXH.url) and of its
// training twin (congdulieuBHXH_daotao.url), not its code: the calls of HosBHXH (AGiamDinhAPI,
// AGiamDinh.guiHoSoGiamDinh, ACheckTheBHYT2018). Accounts and cards come from Insurance.Gateway.json;
// each dossier is kept under <data>/<kind>/<MA_LK>.xml, each transaction code in <data>/giaodich.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Linq;

public class Gateway
{
    public class Account { public string username, password; }
    public class Card { public string maThe, hoTen, ngaySinh, gioiTinh, diaChi, maDKBD, cqBHXH, gtTheTu, gtTheDen, maKV, maSoBHXH; }
    public class Held { public List<Account> accounts = new List<Account>(); public List<Card> cards = new List<Card>(); }

    static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
    readonly string data;
    readonly Held held;
    readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();

    public Gateway(string folder, string name)
    {
        data = Path.Combine(folder, name);
        Directory.CreateDirectory(Path.Combine(data, "giaodich"));
        held = Json.Deserialize<Held>(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Gateway).Assembly.Location), "Insurance.Gateway.json")));
    }

    public void Handle(HttpListenerContext context)
    {
        var request = context.Request;
        var body = Listener.Body(context);
        var call = request.Url.AbsolutePath.Split('/').Last();
        object answer;
        if (call == "take") answer = Take(HttpUtility.ParseQueryString(body));
        else if (!LiveToken(request.QueryString)) { context.Response.StatusCode = 401; answer = new { maKetQua = "401", thongBao = "Lỗi xác thực tài khoản" }; }
        else if (call == "ngayGioHeThong") answer = new { maKetQua = "200", ngayGio = DateTime.Now.ToString("yyyyMMddHHmm") };
        else if (call == "guiHoSoXmlQD130") answer = Keep("QD130", body);
        else if (call.StartsWith("guiHoSoGiamDinh")) answer = Keep("XML917", body);
        else if (call == "checkInKcbQd130") answer = Keep("CHECKIN", body);
        else if (call.StartsWith("nhanChiTietLoiHS")) answer = Errors(request.QueryString["maGiaoDich"]);
        else if (call == "KQNhanLichSuKCB2024") answer = History(Json.Deserialize<Dictionary<string, string>>(body));
        else { context.Response.StatusCode = 404; answer = new { maKetQua = "404" }; }
        Listener.Reply(context, Json.Serialize(answer), context.Response.StatusCode);
    }

    /// <summary>api/token/take: the account and the MD5 of its password give a token for an hour.</summary>
    object Take(System.Collections.Specialized.NameValueCollection form)
    {
        var account = held.accounts.FirstOrDefault(a => a.username == form["username"] && Md5(a.password) == (form["password"] ?? "").ToLowerInvariant());
        if (account == null) return new { maKetQua = "401", APIKey = (object)null };
        var token = Guid.NewGuid().ToString("N");
        var expires = DateTime.Now.AddHours(1);
        lock (tokens) tokens[account.username + "|" + token] = expires;
        return new { maKetQua = "200", APIKey = new { access_token = token, id_token = token, token_type = "Bearer", username = account.username, expires_in = expires.ToString("s") } };
    }

    bool LiveToken(System.Collections.Specialized.NameValueCollection query)
    {
        lock (tokens) return tokens.TryGetValue(query["username"] + "|" + query["token"], out var expires) && query["id_token"] == query["token"] && expires > DateTime.Now;
    }

    static string Md5(string text)
    {
        using (var md5 = MD5.Create()) return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
    }

    /// <summary>The sent XML (a JSON string of its base64) of a dossier, its 917 package or a check-in, kept by MA_LK.</summary>
    object Keep(string kind, string body)
    {
        XElement xml;
        try { xml = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Json.Deserialize<string>(body)))); }
        catch (Exception ex) { return new { maKetQua = "205", maGiaoDich = "", thongBao = "Không đọc được hồ sơ: " + ex.Message }; }
        var tongHop = kind == "CHECKIN" ? xml.Descendants("TRANG_THAI_KCB").FirstOrDefault() : FileHoSo(xml, "XML1");
        var needs = kind == "CHECKIN" ? new[] { "MA_LK", "MA_THE_BHYT", "NGAY_VAO" } : new[] { "MA_LK", "HO_TEN", "NGAY_SINH", "NGAY_VAO", kind == "QD130" ? "MA_THE_BHYT" : "MA_THE" };
        var missing = needs.Where(n => Value(tongHop, n) == "").ToList();
        if (missing.Any()) return new { maKetQua = "205", maGiaoDich = "", thongBao = "Hồ sơ thiếu " + string.Join(", ", missing) };
        var maLK = Value(tongHop, "MA_LK");
        var maGiaoDich = DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(100, 999);
        var name = kind == "CHECKIN" ? maLK + "." + maGiaoDich : maLK;
        Directory.CreateDirectory(Path.Combine(data, kind));
        File.WriteAllText(Path.Combine(data, kind, name + ".xml"), xml.ToString());
        File.WriteAllText(Path.Combine(data, "giaodich", maGiaoDich), kind + "/" + name);
        return new { maKetQua = "200", maGiaoDich };
    }

    /// <summary>The decoded XML of one FILEHOSO of a GIAMDINHHS package.</summary>
    static XElement FileHoSo(XElement package, string loaiHoSo)
    {
        var file = package.Descendants("FILEHOSO").FirstOrDefault(f => (string)f.Element("LOAIHOSO") == loaiHoSo);
        return file == null ? null : XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(((string)file.Element("NOIDUNGFILE")).Trim())));
    }

    static string Value(XElement x, params string[] names)
    {
        return names.Select(n => x?.Descendants(n).FirstOrDefault()?.Value.Trim() ?? "").FirstOrDefault(v => v != "") ?? "";
    }

    static decimal Number(XElement x, string name) => decimal.TryParse(Value(x, name), NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0;

    /// <summary>The card's dd/MM/yyyy as the dossiers write it (yyyyMMdd).</summary>
    static string Ymd(string ddMMyyyy) => DateTime.TryParseExact(ddMMyyyy, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.ToString("yyyyMMdd") : ddMMyyyy;

    /// <summary>nhanChiTietLoiHS[4210]: the faults of the dossier of one transaction, against the cards held.</summary>
    object Errors(string maGiaoDich)
    {
        var kept = Path.Combine(data, "giaodich", Path.GetFileName(maGiaoDich ?? ""));
        if (maGiaoDich == null || !File.Exists(kept)) return new { maKetQua = "404", dsLoi = new object[0] };
        var tongHop = FileHoSo(XElement.Load(Path.Combine(data, File.ReadAllText(kept) + ".xml")), "XML1");
        var dsLoi = new List<object>();
        var maThe = Value(tongHop, "MA_THE_BHYT", "MA_THE").Split(';')[0];
        var card = held.cards.FirstOrDefault(c => c.maThe == maThe);
        if (card == null) dsLoi.Add(new { maLoi = "050", moTaLoi = "Không thấy thông tin thẻ " + maThe });
        else
        {
            if (!string.Equals(card.hoTen, Value(tongHop, "HO_TEN"), StringComparison.OrdinalIgnoreCase)) dsLoi.Add(new { maLoi = "060", moTaLoi = "Sai họ tên: " + Value(tongHop, "HO_TEN") });
            if (!Value(tongHop, "NGAY_SINH").StartsWith(Ymd(card.ngaySinh))) dsLoi.Add(new { maLoi = "070", moTaLoi = "Sai ngày sinh: " + Value(tongHop, "NGAY_SINH") });
            var ngayVao = Value(tongHop, "NGAY_VAO");
            if (string.CompareOrdinal(ngayVao, Ymd(card.gtTheTu)) < 0 || string.CompareOrdinal(ngayVao.Substring(0, Math.Min(8, ngayVao.Length)), Ymd(card.gtTheDen)) > 0)
                dsLoi.Add(new { maLoi = "010", moTaLoi = "Ngày vào " + ngayVao + " ngoài hạn thẻ" });
        }
        var tongChi = Number(tongHop, "T_TONGCHI") + Number(tongHop, "T_TONGCHI_BV");
        var chia = Number(tongHop, "T_BHTT") + Number(tongHop, "T_BNCCT") + Number(tongHop, "T_BNTT") + Number(tongHop, "T_NGUONKHAC");
        if (tongChi != chia) dsLoi.Add(new { maLoi = "T_TONGCHI", moTaLoi = "Tổng chi " + tongChi + " khác tổng các nguồn " + chia });
        return new { maKetQua = "200", dsLoi };
    }

    /// <summary>KQNhanLichSuKCB2024: the card held, checked against the name and birth date asked, with the dossiers received for it.</summary>
    object History(Dictionary<string, string> ask)
    {
        var card = held.cards.FirstOrDefault(c => c.maThe == ask["maThe"]);
        var maKetQua = card == null ? "050"
            : !string.Equals(card.hoTen, (ask["hoTen"] ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ? "060"
            : card.ngaySinh != ask["ngaySinh"] ? "070"
            : string.CompareOrdinal(Ymd(card.gtTheDen), DateTime.Today.ToString("yyyyMMdd")) < 0 ? "010" : "000";
        if (maKetQua != "000") return new { maKetQua, ghichu = "Thẻ " + ask["maThe"] + ": mã " + maKetQua };
        var dsLichSuKCB2018 = Directory.GetFiles(data, "*.xml", SearchOption.AllDirectories)
            .Where(f => Path.GetFileName(Path.GetDirectoryName(f)) != "CHECKIN")
            .Select(f => FileHoSo(XElement.Load(f), "XML1"))
            .Where(x => Value(x, "MA_THE_BHYT", "MA_THE").Split(';').Contains(card.maThe))
            .Select(x => new
            {
                maHoSo = Value(x, "MA_LK"), maCSKCB = Value(x, "MA_CSKCB"), ngayVao = Value(x, "NGAY_VAO"), ngayRa = Value(x, "NGAY_RA"),
                tenBenh = Value(x, "CHAN_DOAN_RV", "TEN_BENH"), tinhTrang = Value(x, "MA_LOAI_RV", "TINH_TRANG_RV"), kqDieuTri = Value(x, "KET_QUA_DTRI"),
                lyDoVV = Value(x, "MA_LYDO_VVIEN"), T_TONGCHI = Number(x, "T_TONGCHI") + Number(x, "T_TONGCHI_BV"),
                T_BHTT = Number(x, "T_BHTT"), T_BNCCT = Number(x, "T_BNCCT"), T_BNTT = Number(x, "T_BNTT")
            }).GroupBy(x => x.maHoSo).Select(g => g.First()).OrderByDescending(x => x.ngayVao).ToList();
        return new
        {
            maKetQua, ghichu = "Thẻ còn giá trị sử dụng", card.maThe, card.hoTen, card.ngaySinh, card.gioiTinh, card.diaChi, card.maDKBD, card.cqBHXH,
            card.gtTheTu, card.gtTheDen, card.maKV, card.maSoBHXH, dsLichSuKCB2018
        };
    }
}
