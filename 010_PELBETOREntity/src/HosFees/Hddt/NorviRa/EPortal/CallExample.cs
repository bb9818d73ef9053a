/*
 * Logs in to an invoice web service for a bearer token, then creates, updates and deletes an
 * invoice through its JSON API. Main calls Login first because the other three calls need the
 * token it returns. Each call builds its own HttpClient and also sets the process-wide TLS
 * protocol list and certificate check on ServicePointManager, so those settings are shared across
 * the process. Requests block on .Result, and replies are parsed into ResultApiViewModel or
 * TokenResult.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.Security;
using PELBETOR.Common;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;

namespace PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal
{
    public class CallExample
    {
        /// <summary>
        /// Runs the calls in order: Login against the given base address, then Create, Update and
        /// Delete, each passing token.data.token as the bearer credential.
        /// </summary>
        static void Main(string[] args)
        {
            var token = Login(new LoginModel()
            {
                UserName = "demo",
                Password = "demo",
            }, "https://staging.vninvoice.vn");

            var createResult = Create(token.data.token, new CreateInvoiceApiViewModel());
            
            var updateResult = Update(token.data.token, "id", new UpdateInvoiceApiViewModel());

            var deleteResult = Delete(token.data.token, "id");
        }
        /// <summary>
        /// Posts the serialized model to the create endpoint and parses the reply body, whatever
        /// the status code, into a ResultApiViewModel.
        /// </summary>
        public static ResultApiViewModel Create(string token, CreateInvoiceApiViewModel model)
        {
            // Assigning SecurityProtocol replaces the global setting, so it affects every later
            // connection in the process, not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // The += adds another handler on every call; each handler accepts a server certificate
            // only when there are no SSL policy errors.
            ServicePointManager.ServerCertificateValidationCallback += (senders, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            using (HttpClient client = new HttpClient())
            {
                // The base address is fixed here, while Login takes its address as a parameter.
                client.BaseAddress = new Uri("https://staging.vninvoice.vn");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
                var request = new StringContent(model.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");
                // Blocking on .Result holds the calling thread until the response arrives.
                HttpResponseMessage messages = client.PostAsync("/api/invoice-api/create", request).Result;
                string result = messages.Content.ReadAsStringAsync().Result;
                return result.ToJsonNewtonDeSerialize<ResultApiViewModel>();
            }
        }

        /// <summary>
        /// Same flow as Create but with PUT; the id is appended to the query string exactly as
        /// given, and the model travels as the body.
        /// </summary>
        public static ResultApiViewModel Update(string token, string id, UpdateInvoiceApiViewModel model)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback += (senders, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            using (HttpClient client = new HttpClient())
            {
                client.BaseAddress = new Uri("https://staging.vninvoice.vn");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
                var request = new StringContent(model.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");
                HttpResponseMessage messages = client.PutAsync("/api/invoice-api/update?id=" + id, request).Result;
                string result = messages.Content.ReadAsStringAsync().Result;
                return result.ToJsonNewtonDeSerialize<ResultApiViewModel>();

            }
        }

        /// <summary>
        /// Sends DELETE with the id in the query string and no body, then parses the reply as
        /// Create does.
        /// </summary>
        public static ResultApiViewModel Delete(string token, string id)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback += (senders, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            using (HttpClient client = new HttpClient())
            {
                client.BaseAddress = new Uri("https://staging.vninvoice.vn");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
                HttpResponseMessage messages = client.DeleteAsync("/api/invoice-api/delete?id=" + id).Result;
                string result = messages.Content.ReadAsStringAsync().Result;
                return result.ToJsonNewtonDeSerialize<ResultApiViewModel>();
            }
        }

        /// <summary>
        /// Posts the credentials to /token under the given base address; unlike the other calls it
        /// checks the status, returning the parsed TokenResult on success and null otherwise, so a
        /// caller must test for null before reading data.
        /// </summary>
        public static TokenResult Login(LoginModel model, string uri)
        {
            using (HttpClient client = new HttpClient())
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
                client.BaseAddress = new Uri(uri);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                //setting up the values that have to be posted
                var request = new StringContent(model.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");
                //send the post request
                var response = client.PostAsync("/token", request).Result;
                if (response.IsSuccessStatusCode)
                {
                    var result = response.Content.ReadAsStringAsync().Result;
                    return result.ToJsonNewtonDeSerialize<TokenResult>();
                }
                else
                {
                    return null;
                }
            }

        }
    }
}
