/*
 * Settings for one transport kind: endpoint URLs, the key passed when sending, and two CryptoUse
 * blocks. ApisHos signs with SIGN_Use and encrypts or decrypts with ENC_Use. Each CryptoKey holds
 * a key file's bytes as base64 together with its passphrase. SIGN_Use and ENC_Use have no
 * initializers, so they are null on a new OptionKindUse until configured.
 */
using System;
using System.IO;

namespace PELBETOR.PAY.EvsaVio.Hos
{
    public class OptionKindUse
    {
        public string Url { get; set; } = "http://10.6.144.61:8284/VB2BHospitalService.asmx";
        /// <summary>
        /// Passed only to the leased-line transport in ApisHos.Initialize.
        /// </summary>
        public string UrlBV { get; set; } = "http://localhost:18080";

        public string PrivateKeyWhenSendData { get; set; } = "";

        public OptionKindUse()
        {

        }
        public CryptoUse SIGN_Use { get; set; }
        public CryptoUse ENC_Use { get; set; }
    }
    public class CryptoUse
    {
        /// <summary>
        /// A public field rather than a property; Newtonsoft serializes public fields by default,
        /// so it is still saved with the option.
        /// </summary>
        public v_KindCryptoUse v_KindCryptoUse = v_KindCryptoUse.SIGN;

        /// <summary>
        /// ApisHos.EncryptXML uses SessionKeyEncrypt, and DecryptXML uses SessionKeyDecrypt.
        /// </summary>
        public string SessionKeyEncrypt { get; set; } = "";
        public string SessionKeyDecrypt { get; set; } = "";

        public CryptoUse()
        {

        }
        public CryptoKey PrivateKey { get; set; }
        public CryptoKey PublicKey { get; set; }
    }

    public class CryptoKey
    {
        public v_KindCryptoKey v_KindCryptoKey { get; set; } = v_KindCryptoKey.PrivateKey;
        public string Base64RawData { get; set; } = "";

        public string Passpharse { get; set; } = "";
        public string NameFile { get; set; } = "";

        public CryptoKey()
        {

        }
        /// <summary>
        /// When the path is empty or the file does not exist, Base64RawData and NameFile stay ""
        /// and the kind stays PrivateKey; only the passphrase is set. The kind comes from the
        /// extension, and the check is case-sensitive: "a.der" becomes PublicKey, while "a.DER" and
        /// "a.p12" stay PrivateKey.
        /// </summary>
        public CryptoKey(string pathFile, string passpharse)
        {
            if ((pathFile ?? "") != "" && System.IO.File.Exists(pathFile))
            {
                Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(pathFile));

                NameFile = Path.GetFileName(pathFile);

                v_KindCryptoKey = v_KindCryptoKey.PrivateKey;

                if (NameFile.EndsWith(".der"))
                    v_KindCryptoKey = v_KindCryptoKey.PublicKey;
            }

            Passpharse = passpharse;
        }
    }
    /// <summary>
    /// Cấu hình thẻ SHB (014 DoFetch, OCall.BANK_KEY): địa chỉ trạm chuyển tiếp của bệnh viện (UrlBV), đường dẫn
    /// API thẻ của SHB mà trạm gọi (UrlShb), mã đối tác và khóa checksum.
    /// </summary>
    public class OptionSHB
    {
        public string UrlBV { get; set; } = "http://203.0.113.10:18081/DoFetchSingleConfigAsync";
        public string UrlShb { get; set; } = "http://203.0.113.20:7235/shb/ccard/v1/";
        public string PartnerCode { get; set; } = "LANSAREL";
        public string BANK_KEY { get; set; } = "YOUR_BANK_KEY";
    }
}
