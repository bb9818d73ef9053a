using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Net;

    /// <summary>
    /// Each method builds a new RestClient per call and keeps no state between calls.
    /// </summary>
    public class vietinbank_merchant
    {
        // Hàm lấy token từ API
        public string GetToken(string username, string password)
        {
            // Tạo đối tượng RestClient
            var client = new RestClient("https://merchant.vietinbank.vn/mc/auth/login");

            // Tạo request POST
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("accept", "application/json");

            // Thêm payload vào request
            var payload = new
            {
                username = username,
                password = password
            };
            request.AddJsonBody(payload);

            // Gửi request và nhận phản hồi
            IRestResponse response = client.Execute(request);

            // Kiểm tra kết quả trả về
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Chuyển phản hồi thành đối tượng JSON
                JObject jsonResponse = JObject.Parse(response.Content);

                // Kiểm tra mã phản hồi
                if (jsonResponse["code"].ToString() == "00")
                {
                    // Trả về token
                    return jsonResponse["data"]["token"].ToString();
                }
            }

            // Nếu không thành công, ném ngoại lệ
            throw new Exception("Failed to get token.");
        }

        // Hàm gọi API để lấy thông tin giao dịch
        // The search window is the whole day of the bill's transaction (today when none is given).
        public string GetTransaction(string token, string billNumber, DateTime? ngay = null)
        {
            // Tạo đối tượng RestClient
            var client = new RestClient("https://merchant.vietinbank.vn/mc/trans/getTrans");

            // Tạo request POST
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("accept", "application/json");
            // The raw token is sent as the authorization header value with no scheme prefix.
            request.AddHeader("authorization", token);

            // Thêm payload vào request
            var payload = new
            {
                pageNumber = 0,
                pageSize = 3,
                fromDate = (ngay ?? DateTime.Today).ToString("dd'/'MM'/'yyyy' 00:00:00'"),
                toDate = (ngay ?? DateTime.Today).ToString("dd'/'MM'/'yyyy' 23:59:59'"),
                transSearch = new
                {
                    merId = "",
                    billNumber = billNumber,
                    tranStatus = "-1",
                    ipAddr = "",
                    accntNo = "",
                    issuerBank = ""
                },
                sortByDate = true
            };
            request.AddJsonBody(payload);

            // Gửi request và nhận phản hồi
            IRestResponse response = client.Execute(request);

            // Kiểm tra kết quả trả về
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // Trả về nội dung phản hồi
                return response.Content;
            }
            else
            {
                // Only the HTTP status is checked here; unlike GetToken, the response body's
                // "code" field is not inspected, so a 200 reply carrying a failure code is
                // returned as if it were transaction data.
                throw new Exception("Failed to get transaction data.");
            }
        }

        // Hàm kết hợp cả hai API
        public void Execute(string username, string password, string billNumber, DateTime? ngay = null)
        {
            try
            {
                // The token is fetched again on every call and is not cached, so each lookup costs
                // two requests.
                string token = GetToken(username, password);
                string transactionData = GetTransaction(token, billNumber, ngay);
                Console.WriteLine("Transaction Data:");
                Console.WriteLine(transactionData);
            }
            catch (Exception ex)
            {
                // Any failure from either request, including a non-"00" login code, ends up here
                // and is only printed; the caller gets no signal that the lookup failed.
                Console.WriteLine("Error: " + ex.Message);
            }
        }
    }
