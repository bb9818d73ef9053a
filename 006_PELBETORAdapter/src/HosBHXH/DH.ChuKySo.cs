// Stand-in for DH.ChuKySo, the client of the signing device (USB token / HSM) that signs the XML sent to BHXH.
// No token is on this machine: KySoXmlBHXH refuses; KySoXmlBHXH_Demo signs with a key made for the run
// (enveloped XML-DSig, RSA-SHA256) into the CHUKYDONVI element, or the root when there is none.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace DH.ChuKySo
{
    public enum KinkXMLBHXH
    {
        QD130_GIAMDINHHS,
        QD130_1_28_TIEPNHANTHONGTINKCB
    }

    public class CallAPI
    {
        /// <summary>Signs with the hospital's token; base64 in, base64 out.</summary>
        public string KySoXmlBHXH(string xmlBase64, KinkXMLBHXH kind = KinkXMLBHXH.QD130_GIAMDINHHS)
        {
            throw new InvalidOperationException("Không tìm thấy thiết bị ký số (USB token/HSM).");
        }

        /// <summary>Signs with a demo key; base64 in, base64 out.</summary>
        public string KySoXmlBHXH_Demo(string xmlBase64, KinkXMLBHXH kind = KinkXMLBHXH.QD130_GIAMDINHHS)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(xmlBase64)));
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                var signed = new SignedXml(doc) { SigningKey = rsa };
                signed.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
                var reference = new Reference("") { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                signed.AddReference(reference);
                signed.KeyInfo = new KeyInfo();
                signed.KeyInfo.AddClause(new RSAKeyValue(rsa));
                signed.ComputeSignature();
                var place = doc.GetElementsByTagName("CHUKYDONVI");
                var parent = place.Count > 0 ? place[0] : doc.DocumentElement;
                parent.AppendChild(doc.ImportNode(signed.GetXml(), true));
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.OuterXml));
        }
    }
}
