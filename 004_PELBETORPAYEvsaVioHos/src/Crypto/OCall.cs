using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace PELBETOR.PAY.EvsaVio.Crypto
{
    /// <summary>
    /// Ký và mã hóa thông điệp XML gửi ngân hàng (XML-DSig, XML-Enc) bằng System.Security.Cryptography.Xml,
    /// trên các khóa trong cấu hình: .p12 (khóa riêng, có mật khẩu) và .der (chứng thư khóa công khai), dạng Base64.
    /// Tên khóa phiên (SessionKeyEncrypt/SessionKeyDecrypt) là KeyName ghi trong EncryptedKey.
    /// </summary>
    public static class OCall
    {
        static OCall()
        {
            // Mono's CryptoConfig lacks the XML-Enc AES-256 name that EncryptedXml looks up when decrypting.
            CryptoConfig.AddAlgorithm(typeof(RijndaelManaged), EncryptedXml.XmlEncAES256Url);
        }

        /// <summary>
        /// Ký bao (enveloped) RSA-SHA256; referenceUri rỗng là ký toàn bộ tài liệu. Chữ ký và chứng thư được gắn vào gốc.
        /// </summary>
        public static string SignXML(string xml, string referenceUri, string privateKeyBase64, string passpharse)
        {
            var cert = new X509Certificate2(Convert.FromBase64String(privateKeyBase64), passpharse, X509KeyStorageFlags.Exportable);
            XmlDocument doc = LoadXml(xml);

            var signedXml = new SignedXml(doc) { SigningKey = cert.GetRSAPrivateKey() };
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;
            var reference = new Reference(referenceUri ?? "") { DigestMethod = SignedXml.XmlDsigSHA256Url };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signedXml.AddReference(reference);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(cert));
            signedXml.ComputeSignature();

            doc.DocumentElement.AppendChild(doc.ImportNode(signedXml.GetXml(), true));
            return doc.OuterXml;
        }

        /// <summary>
        /// Mã hóa cả phần tử gốc bằng khóa phiên AES-256; khóa phiên được mã bằng khóa công khai (.der, RSA-OAEP)
        /// và mang tên sessionKeyName để bên nhận tìm khóa giải.
        /// </summary>
        public static string EncryptXML(string xml, string sessionKeyName, string publicKeyBase64)
        {
            var cert = new X509Certificate2(Convert.FromBase64String(publicKeyBase64));
            XmlDocument doc = LoadXml(xml);

            using (var sessionKey = new RijndaelManaged { KeySize = 256 })
            {
                var encryptedKey = new EncryptedKey
                {
                    CipherData = new CipherData(EncryptedXml.EncryptKey(sessionKey.Key, cert.GetRSAPublicKey(), true)),
                    EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncRSAOAEPUrl)
                };
                encryptedKey.KeyInfo.AddClause(new KeyInfoName(sessionKeyName ?? ""));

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

        /// <summary>
        /// Giải mã thông điệp: khóa phiên mang tên sessionKeyName được giải bằng khóa riêng (.p12).
        /// </summary>
        public static string DecryptXML(string xml, string sessionKeyName, string privateKeyBase64, string passpharse)
        {
            var cert = new X509Certificate2(Convert.FromBase64String(privateKeyBase64), passpharse, X509KeyStorageFlags.Exportable);
            XmlDocument doc = LoadXml(xml);

            var encryptedXml = new EncryptedXml(doc);
            encryptedXml.AddKeyNameMapping(sessionKeyName ?? "", cert.GetRSAPrivateKey());
            encryptedXml.DecryptDocument();
            return doc.OuterXml;
        }

        private static XmlDocument LoadXml(string xml)
        {
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(xml);
            return doc;
        }
    }
}
