/*
 * Sends payment messages to a remote service and returns the parsed reply. A request is turned
 * into XML, signed, then encrypted. It is dispatched by reflection to a transport object chosen
 * once from Option.v_KindUse, and the reply is decrypted and parsed. Option must be set before
 * Initialize builds OCall. GetOptionKindUse caches its choice of key settings on first use, so
 * changing Option afterwards does not switch either the transport or the keys. When strict XML
 * parsing of a reply fails, a second parse through a JSON conversion is tried before the error is
 * rethrown.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.PAY.EvsaVio.Hos.Entities;
using System;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace PELBETOR.PAY.EvsaVio.Hos
{
    public class ApisHos
    { 
        public Option Option { get; set; }
        public PELBETOR.PAY.EvsaVio.Apis.Net.OCall OCallNet { get; set; }
        public PELBETOR.PAY.EvsaVio.Apis.Leasedline.OCall OCallLeasedline { get; set; }
        /// <summary>
        /// Typed as object because it holds either transport type; callApis finds the method to run
        /// by name at run time.
        /// </summary>
        public object OCall { get; set; }

        /// <summary>
        /// Filled on the first GetOptionKindUse call and never reset, so it stays tied to the
        /// Option and v_KindUse in effect at that moment.
        /// </summary>
        OptionKindUse optionKindUse = null;
        public OptionKindUse GetOptionKindUse()
        {
            if (optionKindUse == null)
            {
                // Any value other than UseLeasedline selects OptionUseNet, which matches the
                // default branch in Initialize.
                if (Option.v_KindUse == v_KindUse.UseLeasedline)
                    optionKindUse = Option.OptionUseLeasedline;
                else
                    optionKindUse = Option.OptionUseNet;
            }

            return optionKindUse;
        }
        public ApisHos(string optionJSON)
        {
            Option = JsonConvert.DeserializeObject<Option>(optionJSON);
            Initialize();
        }

        public ApisHos(Option option)
        {
            Option = option;
            Initialize();
        }
        public ApisHos()
        {
            Option = Option.FromFB();
            Initialize();
        }
        /// <summary>
        /// Builds the transport from the selected settings. Only the leased-line transport also
        /// receives UrlBV; an unknown v_KindUse falls through to the net transport.
        /// </summary>
        private void Initialize()
        {
            switch (Option.v_KindUse)
            {
                case v_KindUse.UseLeasedline:
                    OCall = new Apis.Leasedline.OCall(Option.OptionUseLeasedline.Url, Option.OptionUseLeasedline.PrivateKeyWhenSendData, Option.OptionUseLeasedline.UrlBV);
                    break;
                case v_KindUse.UseNet:
                default:
                    OCall = new Apis.Net.OCall(Option.OptionUseNet.Url, Option.OptionUseNet.PrivateKeyWhenSendData);
                    break;
            }
        }

        /// <summary>
        /// The MTI is written as the last four digits of the enum value. PROVIDERID and HOSPITALID
        /// always come from Option, overwriting whatever the caller set on the request.
        /// </summary>
        public MESSAGEREQUEST createMESSAGE(REQUEST request, v_MTI v_MTI = v_MTI.PaymentMessages_1900)
        {
            var x = new MESSAGEREQUEST(request);
            // Keeps the last four decimal digits of the enum's numeric value; for example, a value
            // of 21900 gives 21900 % 10000 = 1900, sent as "1900".
            x.REQUEST.MTI = ((int)v_MTI % 10000).ToString();
            x.REQUEST.PROVIDERID = Option.PROVIDERID;
            x.REQUEST.HOSPITALID = Option.HOSPITALID;
            return x;
        }

        /// <summary>
        /// Path: createMESSAGE, then XML text, then callApis, then the empty-amount patch, then
        /// strict deserialization. If any step fails, the JSON fallback is tried only when a reply
        /// string had already been received.
        /// </summary>
        public RESPONSE sendRequest(REQUEST request, v_MTI v_MTI = v_MTI.PaymentMessages_1900)
        {
            // Starts empty so the catch can tell a failed call (still "") from a reply that could
            // not be parsed.
            string resultXml = "";
            try
            {
                var requestMes = createMESSAGE(request, v_MTI);

                var requestMessStr = requestMes.SerializeToXml();
                resultXml = callApis(requestMessStr, v_MTI);

                // Rewrites the spaced form first so the next check sees both spellings of an empty
                // SETTLEMENTAMOUNT, and then turns it into 0 so the deserializer gets a number
                // instead of empty text.
                if (resultXml.Contains("<SETTLEMENTAMOUNT />"))
                    resultXml = resultXml.Replace("<SETTLEMENTAMOUNT />", "<SETTLEMENTAMOUNT/>");
                if (resultXml.Contains("<SETTLEMENTAMOUNT/>"))
                    resultXml = resultXml.Replace("<SETTLEMENTAMOUNT/>", "<SETTLEMENTAMOUNT>0</SETTLEMENTAMOUNT>");

                var rsp = Utils.XmlDeserialize<MESSAGERESPONSE>(resultXml);

                return rsp.RESPONSE;
            }
            catch (Exception ex)
            {
                if (resultXml != "")
                {
                    var rssponse = tryGetResponseFromXmlByJObject(resultXml);
                    if (rssponse != null)
                        return rssponse;
                }
                // Reached when there was no reply or the fallback also returned null.
                throw ex;
            }
        }

        /// <summary>
        /// Converts the XML to JSON with Newtonsoft and maps MESSAGE.RESPONSE onto RESPONSE. It
        /// logs the error to the console and returns null on any failure. With XmlResolver set to
        /// null, the document loader does not fetch external DTDs or entities.
        /// </summary>
        RESPONSE tryGetResponseFromXmlByJObject(string resultXml)
        {
            try
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(resultXml);
                // The XML root element becomes the single top-level JSON property, which is why
                // the lookup below starts at "MESSAGE".
                string jsonText = JsonConvert.SerializeXmlNode(doc);
                var json2 = JObject.Parse(jsonText);

                // This looks for RESPONSE under the MESSAGE root of the converted JSON. If either is
                // absent, jsonRp is null, the following call throws, and the catch returns null.
                var jsonRp = json2["MESSAGE"]?["RESPONSE"];
                var rsp = jsonRp.ToObject<RESPONSE>();

                return rsp;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }
        /// <summary>
        /// Same flow as the REQUEST overload, except that the caller supplies the whole message
        /// XML. MTI, PROVIDERID and HOSPITALID are sent exactly as written in that XML and are not
        /// taken from Option.
        /// </summary>
        public RESPONSE sendRequest(string dataMessageXml, v_MTI v_MTI = v_MTI.PaymentMessages_1900)
        {
            string resultXml = "";
            try
            {
                resultXml = callApis(dataMessageXml, v_MTI);

                if (resultXml.Contains("<SETTLEMENTAMOUNT />"))
                    resultXml = resultXml.Replace("<SETTLEMENTAMOUNT />", "<SETTLEMENTAMOUNT/>");
                if (resultXml.Contains("<SETTLEMENTAMOUNT/>"))
                    resultXml = resultXml.Replace("<SETTLEMENTAMOUNT/>", "<SETTLEMENTAMOUNT>0</SETTLEMENTAMOUNT>");


                var rsp = Utils.XmlDeserialize<MESSAGERESPONSE>(resultXml);

                return rsp.RESPONSE;
            }
            catch (Exception ex)
            {
                if (resultXml != "")
                {
                    var rssponse = tryGetResponseFromXmlByJObject(resultXml);
                    if (rssponse != null)
                        return rssponse;
                }
                throw ex;
            }
        }

        /// <summary>
        /// Returns the decrypted reply text without the amount patch and without parsing.
        /// </summary>
        public string sendMessageXml(string dataMessageXml, v_MTI v_MTI)
        {
            try
            {
                var response = callApis(dataMessageXml, v_MTI);

                return response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Matches HosUser against the given account name case-insensitively by upper-casing both;
        /// "abc" matches "ABC". When several users match, the first in list order wins. It returns
        /// "" for a null or empty name, a missing Option or user list, or no match.
        /// </summary>
        public string mapUserId(string taikhoanlv)
        {
            if ((taikhoanlv??"") != "" && Option != null && Option.UserIds != null && Option.UserIds.Count > 0)
            {
                var users = Option.UserIds.Where(x => x.HosUser.ToUpper() == taikhoanlv.ToUpper());
                if (users != null && users.Count() > 0)
                    return users.First().UserId;
            }
            return "";
        }
        /// <summary>
        /// Same lookup as mapUserId, but returns the whole User, or null where mapUserId returns
        /// "".
        /// </summary>
        public User GetUserIdByTaikhoanlv(string taikhoanlv)
        {
            if ((taikhoanlv ?? "") != "" && Option != null && Option.UserIds != null && Option.UserIds.Count > 0)
            {
                var users = Option.UserIds.Where(x => x.HosUser.ToUpper() == taikhoanlv.ToUpper());
                if (users != null && users.Count() > 0)
                    return users.First();
            }
            return null;
        }

        /// <summary>
        /// Signs and encrypts the XML, then calls the OCall method whose name is the enum member's
        /// name (v_MTI.execute calls a method named "execute") with that one string argument. The
        /// result is decrypted; `result + ""` turns a null result into "". Any failure, including
        /// no matching method, is wrapped in a new exception.
        /// </summary>
        public string callApis(string dataXml, v_MTI v_MTI)
        {
            try
            {
                var dataXmlSignAndEncr = SignAndEncryptXML(dataXml);

                MethodInfo theMethod = OCall.GetType().GetMethod(v_MTI.ToString());

                var result = theMethod.Invoke(OCall, new object[] { dataXmlSignAndEncr });

                var dataXmlResponse = DecryptXML(result + "");

                return dataXmlResponse;
            }
            catch (Exception ex)
            {
                // The inner exception's message carries the unencrypted request XML, with the
                // original error beneath it.
                throw new Exception("Lỗi gọi hàm API:" + "callApis", new Exception(dataXml, ex));
            }


        }
        /// <summary>
        /// Signs first, so the signature covers the plain XML, and then encrypts the whole signed
        /// document.
        /// </summary>
        public string SignAndEncryptXML(string dataXml)
        {
            try
            {
                var sig = SignXML(dataXml);
                var enc = EncryptXML(sig);

                return enc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string EncryptXML(string signXML)
        {
            try
            {
                OptionKindUse optionKindUse = GetOptionKindUse();

                // Uses ENC_Use.SessionKeyEncrypt and the public key data; DecryptXML uses a
                // different session key setting and the private key.
                var xmlEncr = Crypto.OCall.EncryptXML(signXML
                    , optionKindUse.ENC_Use.SessionKeyEncrypt, optionKindUse.ENC_Use.PublicKey.Base64RawData);

                return xmlEncr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SignXML(string dataXml)
        {
            try
            {
                OptionKindUse optionKindUse = GetOptionKindUse();

                // Uses the SIGN_Use private key and its passphrase.
                var xmlSigned = Crypto.OCall.SignXML(dataXml, "", optionKindUse.SIGN_Use.PrivateKey.Base64RawData,
                    optionKindUse.SIGN_Use.PrivateKey.Passpharse);

                return xmlSigned;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DecryptXML(string dataXml)
        {
            try
            {
                OptionKindUse optionKindUse = GetOptionKindUse();

                var xmlDecrypt = Crypto.OCall.DecryptXML(dataXml, optionKindUse.ENC_Use.SessionKeyDecrypt, optionKindUse.ENC_Use.PrivateKey.Base64RawData,
                    optionKindUse.ENC_Use.PrivateKey.Passpharse);

                return xmlDecrypt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds an MTI 1100 message that asks about an earlier transaction, identified by
        /// transactionid and requesttime. Each call gets a fresh TRANSACTIONID from
        /// Utils.gen_Digits(10). The message is sent as v_MTI.inquiryTrx, and the reply is mapped
        /// to the 1110 RESPONSE through a JSON conversion. It returns null when the reply is empty
        /// or lacks MESSAGE or RESPONSE.
        /// </summary>
        public Entities.VanTin1110.RESPONSE inquiryTrx(string transactionid, string requesttime)
        {
            var reqBank = new Entities.VanTin1100.MESSAGE()
            {
                REQUEST = new Entities.VanTin1100.REQUEST()
                {
                    MTI = "1100",
                    BILLID = "",
                    CURRENCY = "VND",
                    HOSPITALID = Option.HOSPITALID,
                    PROVIDERID = Option.PROVIDERID,
                    TRANSACTIONID = Utils.gen_Digits(10),
                    QUERYTRANID = transactionid,
                    REQUESTTIME = requesttime
                }
            };
            string req = Utils.XmlSerialize<Entities.VanTin1100.MESSAGE>(reqBank);

            var resultXml = callApis(req, v_MTI.inquiryTrx);

            if (resultXml != "")
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(resultXml);
                string jsonText = JsonConvert.SerializeXmlNode(doc);
                var json2 = JObject.Parse(jsonText);

                // Both levels are checked explicitly, so a missing element gives null rather than
                // an exception. Malformed XML still throws from LoadXml.
                if (json2.ContainsKey("MESSAGE"))
                {
                    var jsonMes = json2["MESSAGE"].ToObject<JObject>();
                    if(jsonMes.ContainsKey("RESPONSE"))
                    {
                        return jsonMes["RESPONSE"].ToObject<Entities.VanTin1110.RESPONSE>();
                    }
                }
                return null;
            }
            else 
                return null;
        }
    }
}
