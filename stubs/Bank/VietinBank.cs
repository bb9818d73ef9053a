// Stand-in for VietinBank's hospital card gateway (VB2BHospitalService.asmx, reached by 004 Apis.Net.OCall,
// or by Apis.Leasedline.OCall through the relay), not the bank's code. Each SOAP call (one web method per
// v_MTI name) carries the message signed by the hospital and encrypted to the bank, and the checksum
// MD5(message + the hospital's PrivateKeyWhenSendData). The stand-in decrypts it with the bank's key
// (VietinBank.p12 in the data folder, under the key name SessionKey), checks the checksum and the signature
// against the hospital's certificate (<HOSPITALID>.der in the data folder), answers MTI 1900 (222222 map,
// 888888 unmap, 333333 balance, 666666 pay), 1400 (reversal) and 1100 (inquiry) from the cards of
// Bank.VietinBank.json, and encrypts the reply to the hospital under the hospital's SessionKey name.
// Mappings, balances and transactions are kept in <data folder>/VietinBank.json.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;

public class VietinBank
{
    const string Soap = "http://tempuri.org/";
    static readonly Dictionary<string, string> Descriptions = new Dictionary<string, string>
    {
        { "00", "Success" }, { "01", "Refund refused" }, { "03", "Transaction not found or invalid amount" }, { "04", "Card not found" },
        { "05", "Insufficient balance" }, { "07", "Duplicate transaction id" }, { "80", "Card mapped to another patient" },
        { "81", "Card not mapped to this patient" }, { "95", "Checksum or signature refused" }, { "96", "Not supported" }
    };
    readonly string folder;
    readonly JObject data;
    readonly RSA key;

    static VietinBank()
    {
        // Mono's CryptoConfig lacks the XML-Enc AES-256 name that EncryptedXml looks up when decrypting.
        CryptoConfig.AddAlgorithm(typeof(RijndaelManaged), EncryptedXml.XmlEncAES256Url);
    }

    public VietinBank(string folder)
    {
        this.folder = folder;
        data = Bank.Load(folder, "VietinBank");
        key = new X509Certificate2(Path.Combine(folder, "VietinBank.p12"), (string)data["KeyPassword"], X509KeyStorageFlags.Exportable).GetRSAPrivateKey();
    }

    public void Handle(HttpListenerContext context)
    {
        var envelope = new XmlDocument { XmlResolver = null };
        envelope.LoadXml(Listener.Body(context));
        var call = (XmlElement)envelope.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
        string sent = call["data", Soap].InnerText;

        var message = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
        message.LoadXml(sent);
        var encryptedXml = new EncryptedXml(message);
        encryptedXml.AddKeyNameMapping((string)data["SessionKey"], key);
        encryptedXml.DecryptDocument();

        var request = (XmlElement)message.SelectSingleNode("/MESSAGE/REQUEST");
        string Field(string name) => request[name]?.InnerText ?? "";
        var hospital = data["Hospitals"].FirstOrDefault(h => (string)h["PROVIDERID"] == Field("PROVIDERID") && (string)h["HOSPITALID"] == Field("HOSPITALID"));
        if (hospital == null) throw new Exception("Unknown hospital " + Field("PROVIDERID") + "/" + Field("HOSPITALID"));
        var certificate = new X509Certificate2(Path.Combine(folder, Field("HOSPITALID") + ".der"));

        var response = new XElement("RESPONSE", request.ChildNodes.OfType<XmlElement>().Select(e => new XElement(e.Name, e.InnerText)));
        string mti = Field("MTI"), code;
        response.SetElementValue("MTI", mti.Substring(0, 2) + "1" + mti.Substring(3));
        if (call["checksum", Soap]?.InnerText != Bank.Md5(sent + hospital["ChecksumKey"]) || !Signed(message, certificate)) code = "95";
        else lock (data)
            {
                code = Answer(mti, Field, response);
                Bank.Keep(folder, "VietinBank", data);
            }
        response.SetElementValue("RESPONSECODE", code);
        response.SetElementValue("RESPONSEDESCRIPTION", Descriptions[code]);
        response.SetElementValue("RESPONSETIME", DateTime.Now.ToString("yyyyMMddHHmmss"));

        string reply = Encrypt(new XElement("MESSAGE", response).ToString(SaveOptions.DisableFormatting), (string)hospital["SessionKey"], certificate);
        string method = call.LocalName;
        Listener.Reply(context, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
            + "<" + method + "Response xmlns=\"" + Soap + "\"><" + method + "Result>" + SecurityElement.Escape(reply) + "</" + method + "Result></"
            + method + "Response></soap:Body></soap:Envelope>", 200, "text/xml");
    }

    /// <summary>The response code of a checked request; mappings, balances and transactions change here.</summary>
    string Answer(string mti, Func<string, string> field, XElement response)
    {
        var transactions = (JArray)(data["Transactions"] ?? (data["Transactions"] = new JArray()));
        JObject Transaction(string id) => transactions.OfType<JObject>().FirstOrDefault(t => (string)t["TRANSACTIONID"] == id);
        JObject Card(string pan) => data["Cards"].OfType<JObject>().FirstOrDefault(c => (string)c["PAN"] == pan);
        string bankTrxId = Bank.Digits(12);
        if (mti == "1100")
        {
            var queried = Transaction(field("QUERYTRANID"));
            if (queried == null) return "03";
            response.SetElementValue("AMOUNT", (decimal)queried["SETTLEMENTAMOUNT"]);
            response.SetElementValue("BANK_TRX_ID", (string)queried["BANK_TRX_ID"]);
            return "00";
        }
        if (Transaction(field("TRANSACTIONID")) != null) return "07";
        decimal.TryParse(field("SETTLEMENTAMOUNT"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount);
        var record = new JObject { ["TRANSACTIONID"] = field("TRANSACTIONID"), ["SETTLEMENTAMOUNT"] = amount, ["BANK_TRX_ID"] = bankTrxId, ["REQUESTTIME"] = field("REQUESTTIME") };
        if (mti == "1400")
        {
            var paid = Transaction(field("REFUNDTRANID"));
            if (paid == null) return "03";
            if (paid["REFUNDEDBY"] != null || (decimal)paid["SETTLEMENTAMOUNT"] != amount) return "01";
            var paidCard = Card((string)paid["PAN"]);
            paidCard["Balance"] = (decimal)paidCard["Balance"] + amount;
            paid["REFUNDEDBY"] = field("TRANSACTIONID");
            record["REFUNDTRANID"] = field("REFUNDTRANID");
            transactions.Add(record);
            response.SetElementValue("BANK_TRX_ID", bankTrxId);
            return "00";
        }
        if (mti != "1900") return "96";
        var card = Card(field("PAN"));
        if (card == null) return "04";
        string patient = field("PATIENTID"), mapped = (string)card["PATIENTID"] ?? "";
        decimal balance = (decimal)card["Balance"];
        if (field("PROCESSINGCODE") == "222222")
        {
            if (mapped != "" && mapped != patient) return "80";
            card["PATIENTID"] = patient;
            return "00";
        }
        if (mapped != patient) return "81";
        switch (field("PROCESSINGCODE"))
        {
            case "888888":
                card["PATIENTID"] = "";
                return "00";
            case "333333":
                response.SetElementValue("ADDITION1", balance);
                return "00";
            case "666666":
                if (amount <= 0) return "03";
                if (amount > balance)
                {
                    response.SetElementValue("ADDITION1", balance);
                    return "05";
                }
                card["Balance"] = balance - amount;
                record["PAN"] = field("PAN");
                record["PATIENTID"] = patient;
                transactions.Add(record);
                response.SetElementValue("BANK_TRX_ID", bankTrxId);
                return "00";
            default:
                return "96";
        }
    }

    /// <summary>The enveloped XML signature of the message, checked against the hospital's certificate.</summary>
    static bool Signed(XmlDocument message, X509Certificate2 certificate)
    {
        var signature = message.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
        if (signature.Count != 1) return false;
        var signedXml = new SignedXml(message);
        signedXml.LoadXml((XmlElement)signature[0]);
        return signedXml.CheckSignature(certificate, true);
    }

    /// <summary>XML-Enc of the whole message: an AES-256 session key under the certificate's RSA-OAEP key, named sessionKeyName.</summary>
    static string Encrypt(string xml, string sessionKeyName, X509Certificate2 certificate)
    {
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(xml);
        using (var sessionKey = new RijndaelManaged { KeySize = 256 })
        {
            var encryptedKey = new EncryptedKey
            {
                CipherData = new CipherData(EncryptedXml.EncryptKey(sessionKey.Key, certificate.GetRSAPublicKey(), true)),
                EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncRSAOAEPUrl)
            };
            encryptedKey.KeyInfo.AddClause(new KeyInfoName(sessionKeyName));
            var encryptedData = new EncryptedData
            {
                Type = EncryptedXml.XmlEncElementUrl,
                EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncAES256Url),
                CipherData = new CipherData(new EncryptedXml().EncryptData(doc.DocumentElement, sessionKey, false))
            };
            encryptedData.KeyInfo.AddClause(new KeyInfoEncryptedKey(encryptedKey));
            EncryptedXml.ReplaceElement(doc.DocumentElement, encryptedData, false);
        }
        return doc.OuterXml;
    }
}
