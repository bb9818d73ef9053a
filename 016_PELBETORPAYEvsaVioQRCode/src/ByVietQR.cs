/*
 * Turns VietQR options into an EMV-style QR payload. Bill values are substituted into the option
 * JSON, the object is written as nested tag-length-value fields, and a CRC-16 is appended as the
 * last field.
 */
using Newtonsoft.Json.Linq;
using PELBETOR.Common;
using System;
using System.Text;

namespace PELBETOR.PAY.EvsaVio.QRCode
{
    public static class ByVietQR
    {
        public static string genQRDataByQrListenerOption(string coderunOptJson, decimal nhathuoc = 0, decimal amount = 0, string billNumber = "")
        {
            // Substitution works on the raw JSON text before parsing, and the amount is formatted
            // without decimals.
            coderunOptJson = coderunOptJson.replaceForce("{{amount}}", amount.ToString("0"));
            coderunOptJson = coderunOptJson.replaceForce("{{billNumber}}", billNumber);
            JToken optByPay = GenQRUtils.parseJTokenByOptJSON(coderunOptJson, QRBY.VietQR, nhathuoc);

            if(optByPay == null) return "";

            return VietQR(optByPay);
        }


        

        private static string VietQR(JToken token)
        {
            StringBuilder emvStringBuilder = new StringBuilder();
            AppendFields(emvStringBuilder, token);


            // Tag 63 with length 04 is added before checksumming because the CRC covers its own
            // tag and length; four uppercase hex digits follow.
            string emvData = emvStringBuilder.ToString() + "6304"; 
            CRC crc = new CRC();
            byte[] emvDataBytes = Encoding.ASCII.GetBytes(emvData);
            ushort hash = crc.ComputeChecksum(emvDataBytes);
            return emvData + hash.ToString("X4"); // Chuyển đổi giá trị hash sang dạng hex
        }


        /// <summary>
        /// Each property name is a tag, followed by a two-digit value length and the value, so
        /// {"00":"01"} gives 000201. Nested objects are encoded first, then wrapped with their
        /// total length. The root adds its children unwrapped, and tokens that are neither objects
        /// nor strings are skipped.
        /// </summary>
        private static void AppendFields(StringBuilder emvStringBuilder, JToken token, string parentKey = "")
        {
            if(token.Type == JTokenType.Object)
            {
                var jsonObject = (JObject)token;
                var childStringBuilder = new StringBuilder();


                foreach(var property in jsonObject.Properties())
                {
                    AppendFields(childStringBuilder, property.Value, property.Name);   
                }
                string childString = childStringBuilder.ToString();

                if(!string.IsNullOrEmpty(parentKey))
                {
                    string childLength = childString.Length.ToString().PadLeft(2, '0');
                    emvStringBuilder.Append(parentKey + childLength + childString);
                }
                else
                {
                    emvStringBuilder.Append(childString);
                }
            }
            else if(token.Type == JTokenType.String)
            {
                string token_value = token.ToString();
                string childLength = token_value.Length.ToString().PadLeft(2, '0');
                emvStringBuilder.Append(parentKey + childLength + token_value);
            }
        }

    }
   
}
