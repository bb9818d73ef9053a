// Stand-in for the local QR middleman that GenQR.FetchQrData posts a bill to (APIUrl of coderun
// pay_qrcode_option), not its code: a bill with a patient (mabn) and a positive settlementAmount gets a new
// random order id, answered as xrandomorderid; the bills and their ids are kept in
// <data folder>/QrMiddleman.json.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;

public class QrMiddleman
{
    readonly string folder;
    readonly JObject data;

    public QrMiddleman(string folder)
    {
        this.folder = folder;
        data = Bank.Load(folder, "QrMiddleman");
    }

    public void Handle(HttpListenerContext context)
    {
        JObject bill = JObject.Parse(Listener.Body(context));
        if (((string)bill["mabn"] ?? "") == "" || ((decimal?)bill["settlementAmount"] ?? 0) <= 0)
        {
            Listener.Reply(context, new JObject { ["error"] = "A bill needs mabn and a settlementAmount above 0" }.ToString(), 400);
            return;
        }
        lock (data)
        {
            var orders = (JArray)data["Orders"];
            string id;
            do id = Bank.Digits(10); while (orders.Any(o => (string)o["xrandomorderid"] == id));
            bill["xrandomorderid"] = id;
            bill["received"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            orders.Add(bill);
            Bank.Keep(folder, "QrMiddleman", data);
            Listener.Reply(context, new JObject { ["xrandomorderid"] = id }.ToString());
        }
    }
}
