// Stand-in for the hospital's relay (DoFetchSingleConfigAsync) and SHB's card-token API behind it, as 014
// DoFetch calls them, not their code: the relay takes {method, resourcePath, headers{partnerCode},
// jsonData} and hands jsonData to SHB when resourcePath is under the BasePath of Bank.SHB.json; SHB checks
// the partner and the checkSum (uppercase MD5 of the fields and the partner's BankKey) and answers
// requestMapping, requestPayment, getTokenInfo, doRevertTransaction and doUnLinkToken from its cards.
// Tokens, balances and transactions are kept in <data folder>/SHB.json.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

public class ShbRelay
{
    static readonly Dictionary<string, string[]> CheckSumFields = new Dictionary<string, string[]>
    {
        { "requestMapping", new[] { "requestID", "tranDate", "cardNumber", "accountNumber", "accountName", "expiredDate", "CVV", "email", "mobileNumber", "identifyNo", "customerID" } },
        { "requestPayment", new[] { "requestID", "tranDate", "token", "transAmount", "currency" } },
        { "getTokenInfo", new[] { "token" } },
        { "doRevertTransaction", new[] { "token", "bankTranID" } },
        { "doUnLinkToken", new[] { "token" } }
    };
    readonly string folder;
    readonly JObject data;

    public ShbRelay(string folder)
    {
        this.folder = folder;
        data = Bank.Load(folder, "SHB");
    }

    public void Handle(HttpListenerContext context)
    {
        JObject fetch = JObject.Parse(Listener.Body(context));
        string path = (string)fetch["resourcePath"] ?? "", basePath = (string)data["BasePath"];
        if (!path.StartsWith(basePath))
        {
            Listener.Reply(context, "The relay has no route to " + path, 502, "text/plain");
            return;
        }
        var partner = data["Partners"].FirstOrDefault(p => (string)p["partnerCode"] == (string)fetch["headers"]?["partnerCode"]);
        JObject answer;
        lock (data)
        {
            answer = partner == null ? Error(98, "Unknown partner") : Answer(path.Substring(basePath.Length).Trim('/'), (JObject)fetch["jsonData"], (string)partner["BankKey"]);
            Bank.Keep(folder, "SHB", data);
        }
        Listener.Reply(context, answer.ToString());
    }

    static JObject Error(int code, string desc) => new JObject { ["errorCode"] = code, ["errorDesc"] = desc };

    JObject Answer(string operation, JObject request, string key)
    {
        string Field(string name) => (string)request[name] ?? "";
        if (!CheckSumFields.ContainsKey(operation)) return Error(96, "Unknown operation " + operation);
        if (Field("checkSum") != Bank.Md5(string.Concat(CheckSumFields[operation].Select(Field)) + key)) return Error(99, "Invalid checkSum");
        var tokens = (JArray)(data["Tokens"] ?? (data["Tokens"] = new JArray()));
        var transactions = (JArray)(data["Transactions"] ?? (data["Transactions"] = new JArray()));
        var token = tokens.OfType<JObject>().FirstOrDefault(t => (string)t["token"] == Field("token"));
        string cardNumber = operation == "requestMapping" ? Field("cardNumber") : (string)token?["cardNumber"];
        var card = data["Cards"].OfType<JObject>().FirstOrDefault(c => (string)c["cardNumber"] == cardNumber);
        if (card == null) return Error(14, "Invalid card or token");
        decimal balance = (decimal)card["balance"];
        string bankTranID = Bank.Digits(12);
        switch (operation)
        {
            case "requestMapping":
                string newToken = Guid.NewGuid().ToString("N").ToUpper();
                tokens.Add(new JObject { ["token"] = newToken, ["cardNumber"] = cardNumber, ["customerID"] = Field("customerID") });
                return new JObject
                {
                    ["errorCode"] = 0, ["errorDesc"] = "Success", ["token"] = newToken, ["bankTranID"] = bankTranID, ["tranID"] = Field("requestID"),
                    ["otpRequire"] = "0", ["customerID"] = Field("customerID"), ["customerName"] = Field("customerName"), ["accountNumber"] = (string)card["accountNumber"]
                };
            case "requestPayment":
                decimal.TryParse(Field("transAmount"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount);
                if (amount <= 0) return Error(13, "Invalid amount");
                if (amount > balance)
                {
                    var refused = Error(51, "Insufficient funds");
                    refused["avalBalance"] = balance.ToString(CultureInfo.InvariantCulture);
                    return refused;
                }
                card["balance"] = balance - amount;
                transactions.Add(new JObject { ["bankTranID"] = bankTranID, ["token"] = Field("token"), ["transAmount"] = amount, ["requestID"] = Field("requestID") });
                return new JObject
                {
                    ["errorCode"] = 0, ["errorDesc"] = "Success", ["bankTranID"] = bankTranID, ["bankTranDate"] = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                    ["transAmount"] = Field("transAmount"), ["avalBalance"] = (balance - amount).ToString(CultureInfo.InvariantCulture), ["feeAmount"] = "0", ["vatAmount"] = "0"
                };
            case "getTokenInfo":
                return new JObject
                {
                    ["errorCode"] = 0, ["errorDesc"] = "Success", ["token"] = Field("token"), ["accountName"] = (string)card["accountName"], ["accountNumber"] = (string)card["accountNumber"],
                    ["customerID"] = (string)token["customerID"], ["availableBal"] = balance.ToString(CultureInfo.InvariantCulture), ["status"] = "ACTIVE"
                };
            case "doRevertTransaction":
                var paid = transactions.OfType<JObject>().FirstOrDefault(t => (string)t["bankTranID"] == Field("bankTranID") && (string)t["token"] == Field("token"));
                if (paid == null || paid["revertedAt"] != null) return Error(94, "No such transaction, or reverted already");
                paid["revertedAt"] = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                card["balance"] = balance + (decimal)paid["transAmount"];
                return new JObject { ["errorCode"] = 0, ["errorDesc"] = "Success", ["bankTranID"] = Field("bankTranID") };
            default:
                tokens.Remove(token);
                return Error(0, "Success");
        }
    }
}
