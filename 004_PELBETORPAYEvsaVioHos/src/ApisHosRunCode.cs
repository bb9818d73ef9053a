/*
 * Runnable samples that drive ApisHos end to end. Some build an Option in code, loading key files
 * from disk; others load the stored Option through FromFB and ToFB. They then send either the raw
 * strMTI_1900 message or a REQUEST built from the first entry of dsPans. Most results are left in
 * locals: the methods return "" or nothing, and only GetMapTheObvoLio returns the response.
 * RunCode_GetXmlRequestMTI only serializes a request and does not contact the service.
 */
using PELBETOR.PAY.EvsaVio.Hos.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.PAY.EvsaVio.Hos
{
    /// <summary>
    /// Every member is static, so the samples share dsPans and strMTI_1900 and keep no other state
    /// between runs.
    /// </summary>
    public class ApisHosRunCode
    {
        /// <summary>
        /// These are sample PAN values. RunMapTheObvoLio, GetMapTheObvoLio and
        /// RunCode_GetXmlRequestMTI always use the first entry.
        /// </summary>
        public static List<string> dsPans = new List<string>()
        {
            "9704157002958005",
            "9704157002958021",
            "9704157002958039",
            "9704157002958054"
            ,"9704157002958062",
            "9704157002958070",
            "9704157002958088",
            "9704157002958096",
            "9704157002955704",
            "9704157002955712",
            "9704157002955738",
            "9704157002955746",
            "9704157002955753",
            "9704157002955761",
            "9704157002929808",
            "9704157002929865",
            "9704157002953899",
            "9704157002954137",
            "9704157002954376"
        };
        /// <summary>
        /// Builds a net-transport Option whose keys are read through the CryptoKey(path,
        /// passphrase) constructor. If a key file is missing, that constructor leaves the key data
        /// empty instead of throwing, so the failure surfaces later, during signing or encryption.
        /// HOSPITALID and PROVIDERID stay empty here; this does no harm because the raw-XML
        /// overload sends the ids written inside strMTI_1900. The response y is discarded.
        /// </summary>
        public static string CodeFromSourceViettin()
        {

            // The signing block and the encryption block point at the same private and public key
            // files. Only the encryption block has session keys, one for encrypting and one for
            // decrypting.
            var o = new Option
            {
                v_KindUse = v_KindUse.UseNet,
                OptionUseNet = new OptionKindUse
                {
                    Url = "https://vb2b-test.vietinbank.vn:8284/VB2BHospitalService.asmx"
                ,PrivateKeyWhenSendData = "111",
                    SIGN_Use = new CryptoUse
                    {
                        v_KindCryptoUse = v_KindCryptoUse.SIGN,
                        PrivateKey = new CryptoKey(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\Guichodoitac\HOSPITAL_VIETINBANK_PRIVATE.p12", "123456"),
                        PublicKey = new CryptoKey(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\Guichodoitac\VIETINBANK_HOSPITAL_PUBLIC.der", "123456")
                    },
                    ENC_Use = new CryptoUse
                    {
                        v_KindCryptoUse = v_KindCryptoUse.ENC,
                        SessionKeyEncrypt = "123456",
                        SessionKeyDecrypt = "DEV_BV020_ENC_PUBLIC",
                        PrivateKey = new CryptoKey(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\Guichodoitac\HOSPITAL_VIETINBANK_PRIVATE.p12", "123456"),
                        PublicKey = new CryptoKey(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\Guichodoitac\VIETINBANK_HOSPITAL_PUBLIC.der", "123456")
                    }
                }
            };

            // The constructor runs Initialize, which for UseNet creates the net transport from Url
            // and PrivateKeyWhenSendData.
            var x = new ApisHos(o);

            // The string overload sends the text unchanged, with its MTI 1900 header, through the
            // transport method named "execute".
            var y = x.sendRequest(strMTI_1900, v_MTI.execute);
            return "";
        }
        /// <summary>
        /// Same request as CodeFromSourceViettin, but every CryptoKey is filled by an object
        /// initializer. The key kind is set explicitly rather than taken from the file extension.
        /// File.ReadAllBytes throws when a file is missing, so a wrong path fails here, while the
        /// Option is being built, not later during signing.
        /// </summary>
        public static string CodeFromSkype()
        {

            var o = new Option
            {
                v_KindUse = v_KindUse.UseNet,
                OptionUseNet = new OptionKindUse
                {
                    Url = "https://vb2b-test.vietinbank.vn:8284/VB2BHospitalService.asmx"
                ,PrivateKeyWhenSendData = "111",
                    SIGN_Use = new CryptoUse
                    {
                        v_KindCryptoUse = v_KindCryptoUse.SIGN,
                        PrivateKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PrivateKey
                            ,
                            NameFile = @"HOSPITAL_VIETINBANK_PRIVATE.p12",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\HOSPITAL_VIETINBANK_PRIVATE.p12"))
                        },
                        PublicKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PublicKey
                            ,
                            NameFile = @"VIETINBANK_HOSPITAL_PUBLIC.der",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\VIETINBANK_HOSPITAL_PUBLIC.der"))
                        }
                    },
                    ENC_Use = new CryptoUse
                    {
                        v_KindCryptoUse = v_KindCryptoUse.ENC,
                        SessionKeyEncrypt = "123456",
                        SessionKeyDecrypt = "DEV_BV020_ENC_PUBLIC",
                        PrivateKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PrivateKey
                            ,
                            NameFile = @"HOSPITAL_VIETINBANK_PRIVATE.p12",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\HOSPITAL_VIETINBANK_PRIVATE.p12"))
                        },
                        PublicKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PublicKey
                            ,
                            NameFile = @"VIETINBANK_HOSPITAL_PUBLIC.der",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\VIETINBANK_HOSPITAL_PUBLIC.der"))
                        }
                    }
                }
            };

            // Initialize picks the net transport because v_KindUse is UseNet.
            var x = new ApisHos(o);

            // The response y is discarded; the method returns "" whatever the service replies.
            var y = x.sendRequest(strMTI_1900, v_MTI.execute);
            return "";
        }


        /// <summary>
        /// Returns a complete net-transport Option without sending anything. HOSPITALID and
        /// PROVIDERID are set here, so an ApisHos built from this Option and called with the
        /// REQUEST overload copies them into each message. Each of the two key files is read twice,
        /// once for signing and once for encryption. A missing file makes File.ReadAllBytes throw.
        /// </summary>
        public static Option CreateOptionObvoLio()
        {
            var o = new Option
            {
                HOSPITALID = "3522",
                PROVIDERID = "352",
                v_KindUse = v_KindUse.UseNet,
                OptionUseNet = new OptionKindUse
                {
                    Url = "https://vb2b-test.vietinbank.vn:8284/VB2BHospitalService.asmx",
                    PrivateKeyWhenSendData = "123456",
                    SIGN_Use = new CryptoUse
                    {
                        v_KindCryptoUse = v_KindCryptoUse.SIGN,
                        PrivateKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PrivateKey
                            ,
                            NameFile = @"HOSPITAL_VIETINBANK_PRIVATE.p12",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\HOSPITAL_VIETINBANK_PRIVATE.p12"))
                        },
                        PublicKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PublicKey
                            ,
                            NameFile = @"VIETINBANK_HOSPITAL_PUBLIC.der",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\VIETINBANK_HOSPITAL_PUBLIC.der"))
                        }
                    },
                    ENC_Use = new CryptoUse
                    {
                        v_KindCryptoUse = v_KindCryptoUse.ENC,
                        SessionKeyEncrypt = "123456",
                        SessionKeyDecrypt = "DEV_BV020_ENC_PUBLIC",
                        PrivateKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PrivateKey
                            ,
                            NameFile = @"HOSPITAL_VIETINBANK_PRIVATE.p12",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\HOSPITAL_VIETINBANK_PRIVATE.p12"))
                        },
                        PublicKey = new CryptoKey
                        {
                            v_KindCryptoKey = v_KindCryptoKey.PublicKey
                            ,
                            NameFile = @"VIETINBANK_HOSPITAL_PUBLIC.der",
                            Passpharse = "123456"
                            ,
                            Base64RawData = Convert.ToBase64String(System.IO.File.ReadAllBytes(@"E:\PELBETOR_CODE\PELBETOR\PELBETOR_DOCUMENT\EvsaVio\VIETINBANK.DTT.HOSPITAL\VIETINBANK.DTT.HOSPITAL\bin\Debug\Certs\VIETINBANK_HOSPITAL_PUBLIC.der"))
                        }
                    }
                }
            };
            return o;
        }

        /// <summary>
        /// Loads the stored Option, writes it back through ToFB, and then builds ApisHos from a
        /// second FromFB call rather than from o. It then sends a KiemTraThongTin request for the
        /// first sample PAN and discards the response.
        /// </summary>
        public static void RunMapTheObvoLio()
        {
            var o = Option.FromFB();

            // ToFB stamps EditTime with the current time before storing the JSON through
            // coderun.setCode; its return value is ignored.
            Option.ToFB(o);

            var x = new ApisHos(Option.FromFB());

            // default(decimal) is 0, so the request carries a zero amount.
            var y = new REQUEST(v_ProcessingCode.KiemTraThongTin)
            {
                PAN = dsPans.First(),
                PATIENTID = "111111",
                SETTLEMENTAMOUNT = default(decimal)
            };

            // The REQUEST overload overwrites MTI, PROVIDERID and HOSPITALID from the loaded
            // Option before signing.
            var z = x.sendRequest(y, v_MTI.execute);
        }

        /// <summary>
        /// Same steps as RunMapTheObvoLio, but returns the parsed RESPONSE. It throws when the call
        /// fails and the JSON fallback also fails.
        /// </summary>
        public static RESPONSE GetMapTheObvoLio()
        {
            var o = Option.FromFB();

            Option.ToFB(o);

            var x = new ApisHos(Option.FromFB());

            var y = new REQUEST(v_ProcessingCode.KiemTraThongTin)
            {
                PAN = dsPans.First(),
                PATIENTID = "111111",
                SETTLEMENTAMOUNT = default(decimal)
            };

            var z = x.sendRequest(y, v_MTI.execute);
            return z;
        }
        /// <summary>
        /// Serializes the same REQUEST twice, first as MTI 1900 and then as 1400, so the two XML
        /// forms can be compared. No signing, encryption or network call happens, and the method
        /// returns "".
        /// </summary>
        public static string RunCode_GetXmlRequestMTI()
        {
            var o = new REQUEST(v_ProcessingCode.KiemTraThongTin)
            {
                PAN = dsPans.First(),
                PATIENTID = "111111",
                SETTLEMENTAMOUNT = default(decimal)
            };

            o.MTI = "1900";
            var x = new MESSAGEREQUEST(o);

            // Serialized before MTI is changed below, so y holds the 1900 form even if x keeps a
            // reference to o.
            var y = x.SerializeToXml();

            o.MTI = "1400";
            var z = new MESSAGEREQUEST(o);

            var aa = z.SerializeToXml();
            return "";
        }
        /// <summary>
        /// A complete raw message for the string overload of sendRequest. It carries its own
        /// PROVIDERID and HOSPITALID, and its TOTAL_ROWS value of 4 matches the four ITEM elements
        /// under DATA. The four AMOUNT values sum to 257500 + 100000 + 1002000 + 250000 = 1609500.
        /// </summary>
        public static string strMTI_1900 = @"<MESSAGE>
    <REQUEST>
        <HEADER>
            <MTI>1900</MTI>
            <PROVIDERID>336</PROVIDERID>
            <RECONCILEID>20200103T094652.004</RECONCILEID>
            <TOTAL_ROWS>4</TOTAL_ROWS>
            <FROM_TIME>20200102000000</FROM_TIME>
            <TO_TIME>20200102235959</TO_TIME>
            <CREATE_TIME>20200103094652</CREATE_TIME>
            <USERNAME>admin</USERNAME>
            <CLIENTIP />
            <ADDITION />
        </HEADER>
        <DATA>
            <ITEM>
                <HOSPITALID>3366</HOSPITALID>
                <TRANSACTIONID>1111471</TRANSACTIONID>
                <REFUNDTRANID />
                <PAN>9704157002932711</PAN>
                <CURRENCY>VND</CURRENCY>
                <AMOUNT>257500</AMOUNT>
                <REQUESTTIME>20200102113924</REQUESTTIME>
                <BANK_TRX_ID>8</BANK_TRX_ID>
                <RCRECONCILE>00</RCRECONCILE>
                <ADDINFO />
            </ITEM>
            <ITEM>
                <HOSPITALID>3366</HOSPITALID>
                <TRANSACTIONID>1111475</TRANSACTIONID>
                <REFUNDTRANID />
                <PAN>9704157002932711</PAN>
                <CURRENCY>VND</CURRENCY>
                <AMOUNT>100000</AMOUNT>
                <REQUESTTIME>20200102151544</REQUESTTIME>
                <BANK_TRX_ID>9</BANK_TRX_ID>
                <RCRECONCILE>00</RCRECONCILE>
                <ADDINFO />
            </ITEM>
            <ITEM>
                <HOSPITALID>3366</HOSPITALID>
                <TRANSACTIONID>11110234</TRANSACTIONID>
                <REFUNDTRANID />
                <PAN>9704157002954137</PAN>
                <CURRENCY>VND</CURRENCY>
                <AMOUNT>1002000</AMOUNT>
                <REQUESTTIME>20200102153902</REQUESTTIME>
                <BANK_TRX_ID>11</BANK_TRX_ID>
                <RCRECONCILE>00</RCRECONCILE>
                <ADDINFO />
            </ITEM>
            <ITEM>
                <HOSPITALID>3366</HOSPITALID>
                <TRANSACTIONID>11110235</TRANSACTIONID>
                <REFUNDTRANID />
                <PAN>9704157002954137</PAN>
                <CURRENCY>VND</CURRENCY>
                <AMOUNT>250000</AMOUNT>
                <REQUESTTIME>20200102154240</REQUESTTIME>
                <BANK_TRX_ID>12</BANK_TRX_ID>
                <RCRECONCILE>00</RCRECONCILE>
                <ADDINFO />
            </ITEM>
        </DATA>
    </REQUEST>
</MESSAGE>";
    }
}
