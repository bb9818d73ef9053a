/*
 * Posts JSON records to the remote endpoints under api/lien_thong (don_thuoc, hoa_don, phieu_nhap,
 * phieu_xuat) and deletes them by code, with a bearer token on each call. Every public send method
 * first calls GetToken, which returns the stored token while it is still valid and otherwise logs
 * in again with Login's credentials. The token is kept as JSON through Common.coderun under a key
 * that depends only on Login.usr. Requests go through two private helpers, one for POST and one
 * for DELETE, which build a fresh HttpClient from Login.mainUrl and block until the response
 * arrives. Exceptions are rethrown through CommonMethod.LogException with the request inputs
 * attached.
 */
using PELBETOR.Common;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace PELBETOR.Adapter.DQG
{
    public class OnPortal
    {
        /// <summary>
        /// Login supplies the base URL, the credentials for the token request and
        /// thongtindonvi.ma_co_so_kcb, which is used in every delete path; it is read again on each
        /// request.
        /// </summary>
        public Entity.DQG.Login Login { get; set; }
        public Entity.DQG.Option Option { get; set; }

        public OnPortal(Entity.DQG.Login login, Entity.DQG.Option option)
        {
            this.Login = login;
            this.Option = option;
        }
        /// <summary>
        /// Backing field for coderun. Once filled it is never recomputed, so replacing Login with
        /// another usr afterwards keeps reading and writing the first user's token entry.
        /// </summary>
        string fcoderun = "";
        /// <summary>
        /// Key for the stored token. For example, usr "abc" gives "dqg_token_abc", and a null Login
        /// gives "dqg_token_unknowLoginUsr".
        /// </summary>
        string coderun 
        {
            get
            {
                if ((this.fcoderun ?? "") == "")
                {
                    this.fcoderun = "dqg_token_" + (this.Login.IsNotNull() ? this.Login.usr : "unknowLoginUsr");
                }
                return this.fcoderun;
            }
        }
        /// <summary>
        /// Returns null when nothing is stored or when reading or deserializing the entry throws,
        /// so a damaged entry simply leads to a new login.
        /// </summary>
        Entity.DQG.Token GetTokenFromCoderun()
        {
            try
            {
                var token = Common.coderun.getCode(this.coderun);
                if (token.IsNotEmpty())
                {
                    return token.ToJsonNewtonDeSerialize<Entity.DQG.Token>();
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Stores the whole token, including the dates set by SetDateCreate, so the next GetToken
        /// can judge expiry without calling the portal.
        /// </summary>
        void setTokenToCoderun(Entity.DQG.Token token)
        {
            Common.coderun.setCode(this.coderun, token.ToJsonNewtonSerialize());
        }
        /// <summary>
        /// POSTs jsonFormdata to requestUrl relative to Login.mainUrl and returns the raw response
        /// without checking its status. Callers decide what a failed status means.
        /// </summary>
        HttpResponseMessage CreateHttpResponse(string requestUrl, string jsonFormdata, Entity.DQG.Token alreadyToken)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // SecurityProtocol is a process-wide static, so this setting applies to every
                    // connection in the process, not only this client.
                    ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);

                    client.BaseAddress = new System.Uri(this.Login.mainUrl.trimEndForce("/"));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // With a null token no Authorization header is sent; the login call in
                    // GetToken relies on this.
                    if (alreadyToken.IsNotNull()) client.DefaultRequestHeaders.Add("Authorization", "Bearer " + alreadyToken.data.token);

                    var content = new StringContent(jsonFormdata, Encoding.UTF8, "application/json");
                    // A leading "/" is stripped so the path is taken relative to the base address,
                    // and .Result blocks the calling thread until the response arrives.
                    HttpResponseMessage result = client.PostAsync(requestUrl.trimStart("/") ?? "", content).Result;
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), requestUrl, jsonFormdata);
            }
        }
        /// <summary>
        /// Uses the same client setup as CreateHttpResponse but sends DELETE with no body; the
        /// record codes travel in the path.
        /// </summary>
        HttpResponseMessage CreateHttpResponseDelete(string requestUrl, Entity.DQG.Token alreadyToken)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);

                    client.BaseAddress = new System.Uri(this.Login.mainUrl.trimEndForce("/"));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    if (alreadyToken.IsNotNull()) client.DefaultRequestHeaders.Add("Authorization", "Bearer " + alreadyToken.data.token);

                    // The returned response is not checked here; ResponseResult receives it as is.
                    HttpResponseMessage result = client.DeleteAsync(requestUrl.trimStart("/") ?? "").Result;
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex , new StackFrame().GetMethod(), requestUrl);
            }
        }
        public string GetRequestUrl(v_UrlResponse vUrlResponse)
        {
            switch (vUrlResponse)
            {
                case v_UrlResponse.GetToken: return "api/tai_khoan/dang_nhap";
                case v_UrlResponse.CreateDonthuoc: return "api/lien_thong/don_thuoc";
                case v_UrlResponse.DeleteDonthuoc: return "api/lien_thong/don_thuoc";//DELETE api/lien_thong/don_thuoc/{ma_co_so_kcb}/{ma_don_thuoc_co_so_kcb}
                case v_UrlResponse.CreateHoadonGPP: return "api/lien_thong/hoa_don";
                case v_UrlResponse.DeleteHoadonGPP: return "api/lien_thong/hoa_don";//DELETE api/lien_thong/hoa_don/{ma_co_so_kcb}/{ma_hoa_don_co_so}
                case v_UrlResponse.CreatePhieunhap: return "api/lien_thong/phieu_nhap";
                case v_UrlResponse.DeletePhieunhap: return "api/lien_thong/phieu_nhap";//DELETE api/lien_thong/phieu_nhap/{ma_co_so_kcb}/{ma_phieu}
                case v_UrlResponse.CreatePhieuxuat: return "api/lien_thong/phieu_xuat";
                case v_UrlResponse.DeletePhieuxuat: return "api/lien_thong/phieu_xuat";//DELETE api/lien_thong/phieu_xuat/{ma_co_so_kcb}/{ma_phieu}
            }
            // Any enum value not listed above falls through to an empty path.
            return "";
        }
        /// <summary>
        /// Nếu token đã tồn tại và chưa quá hạn thì lấy cái đó, nếu không thì lấy cái mới:
        /// Yêu cầu này, tác vụ trên bởi vì: đề phòng (DQG cho phép 5000 transaction/1 phút) bị Request 1 lượt mấy trăm cái thì lỗi token
        /// </summary>
        /// <returns></returns>
        public Entity.DQG.Token GetToken()
        {
            try
            {
                // Time comes from the database rather than the local clock, so expiry is judged
                // against the same clock that stamped the token in SetDateCreate.
                var currentime = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS;
                var token = GetTokenFromCoderun();
                if (token.IsNotNull() && token.data.IsNotNull())
                {
                    // A stored token with null data is treated as missing, and a new login
                    // follows.
                    if (!token.data.IsNeedGetNewToken(currentime)) return token;
                }

                // No token is passed, since this call is the one that obtains it.
                var response = CreateHttpResponse(
                    requestUrl: GetRequestUrl(v_UrlResponse.GetToken),
                    jsonFormdata: Login.CreateFormdataToken().ToJsonNewtonSerialize(), //Tạo bodyJSON {"usr" : "...", "pwd" : "..."}
                    alreadyToken: null
                );
                // When the login fails, null is returned. The send methods pass that null on, and
                // their request then goes out without an Authorization header.
                if (response.IsSuccessStatusCode)
                {
                    var contentResponeString = response.Content.ReadAsStringAsync().Result;//Lấy String Json trả về {"status" : "..","errors" :["..",".."] ,"data": {"token" : "...", "start_time" : "...", "time_out" : ".."}}
                    var token2 = contentResponeString.ToJsonNewtonDeSerialize<Entity.DQG.Token>();
                    // The value handed to SetDateCreate defaults to 1440 and is replaced by
                    // Option.SoPhutRefeshToken whenever Option is set.
                    long minusTimeout = 1440;
                    if (this.Option.IsNotNull()) minusTimeout = this.Option.SoPhutRefeshToken.toInt64();
                    // The token is stamped with the database time read at the start of this call,
                    // not the time the response arrived.
                    token2.data.SetDateCreate(currentime, minusTimeout);

                    // Storing the token before returning it lets later calls with the same key
                    // reuse it instead of logging in again.
                    setTokenToCoderun(token2);

                    return token2;//Lấy data Token trả về classAcessToken
                }
                return null;
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Sends the caller's JSON unchanged to the don_thuoc endpoint, after GetToken, which may
        /// log in first. The response is tagged with v_Send.CreateAndUpdate.
        /// </summary>
        public Entity.DQG.ResponseResult CreateAndUpdateDonthuoc(string jsonFormdataDonthuoc)
        {
            try
            {
                var response = CreateHttpResponse(
                    requestUrl: GetRequestUrl(v_UrlResponse.CreateDonthuoc),
                    jsonFormdata: jsonFormdataDonthuoc,
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.CreateAndUpdate);
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), jsonFormdataDonthuoc);
            }
        }
        /// <summary>
        /// The path is built from Login.thongtindonvi.ma_co_so_kcb and the given code. For example,
        /// "01" and "DT5" give "api/lien_thong/don_thuoc/01/DT5".
        /// </summary>
        public Entity.DQG.ResponseResult DeleteDonthuoc(string ma_don_thuoc_co_so_kcb)
        {
            try
            {
                var response = CreateHttpResponseDelete(
                    requestUrl: GetRequestUrl(v_UrlResponse.DeleteDonthuoc) + "/" + Login.thongtindonvi.ma_co_so_kcb + "/" + ma_don_thuoc_co_so_kcb,//Giống thêm, xóa : {ma_co_so_kcb}/
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.Delete);
            }
            catch (Exception ex)
            {
                // The code is attached to the logged exception so the failed record can be found.
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), ma_don_thuoc_co_so_kcb);
            }
        }
        /// <summary>
        /// Follows the same path as CreateAndUpdateDonthuoc, but against the hoa_don endpoint.
        /// </summary>
        public Entity.DQG.ResponseResult CreateAndUpdateHoadonGPP(string jsonFormdataHoadonGPP)
        {
            try
            {
                var response = CreateHttpResponse(
                    requestUrl: GetRequestUrl(v_UrlResponse.CreateHoadonGPP),
                    jsonFormdata: jsonFormdataHoadonGPP,
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.CreateAndUpdate);
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), jsonFormdataHoadonGPP);
            }
        }
        /// <summary>
        /// Deletes on hoa_don with the path "/{ma_co_so_kcb}/{ma_hoa_don_co_so}", and the response
        /// is tagged with v_Send.Delete.
        /// </summary>
        public Entity.DQG.ResponseResult DeleteHoadonGPP(string ma_hoa_don_co_so)
        {
            try
            {
                var response = CreateHttpResponseDelete(
                    requestUrl: GetRequestUrl(v_UrlResponse.DeleteHoadonGPP) + "/" + Login.thongtindonvi.ma_co_so_kcb + "/" + ma_hoa_don_co_so,//Giống thêm, xóa : {ma_co_so_kcb}/
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.Delete);
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), ma_hoa_don_co_so);
            }
        }
        /// <summary>
        /// Posts the JSON to phieu_nhap, with a token from GetToken fetched before the request.
        /// </summary>
        public Entity.DQG.ResponseResult CreateAndUpdatePhieunhap(string jsonFormdataPhieunhap)
        {
            try
            {
                var response = CreateHttpResponse(
                    requestUrl: GetRequestUrl(v_UrlResponse.CreatePhieunhap),
                    jsonFormdata: jsonFormdataPhieunhap,
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.CreateAndUpdate);
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), jsonFormdataPhieunhap);
            }
        }
        /// <summary>
        /// The path is "api/lien_thong/phieu_nhap/{ma_co_so_kcb}/{ma_phieu}", and ma_phieu is
        /// appended as given.
        /// </summary>
        public Entity.DQG.ResponseResult DeletePhieunhap(string ma_phieu)
        {
            try
            {
                var response = CreateHttpResponseDelete(
                    requestUrl: GetRequestUrl(v_UrlResponse.DeletePhieunhap) + "/" + Login.thongtindonvi.ma_co_so_kcb + "/" + ma_phieu,//Giống thêm, xóa : {ma_co_so_kcb}/
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.Delete);
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), ma_phieu);
            }
        }
        /// <summary>
        /// Posts the JSON to phieu_xuat in the same way as the other create methods; a failed
        /// status still returns a ResponseResult rather than throwing.
        /// </summary>
        public Entity.DQG.ResponseResult CreateAndUpdatePhieuxuat(string jsonFormdataPhieuxuat)
        {
            try
            {
                var response = CreateHttpResponse(
                    requestUrl: GetRequestUrl(v_UrlResponse.CreatePhieuxuat),
                    jsonFormdata: jsonFormdataPhieuxuat,
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.CreateAndUpdate);
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), jsonFormdataPhieuxuat);
            }
        }
        /// <summary>
        /// Deletes on phieu_xuat with the same ma_co_so_kcb prefix. Only exceptions from the
        /// request or from building the result reach LogException.
        /// </summary>
        public Entity.DQG.ResponseResult DeletePhieuxuat(string ma_phieu)
        {
            try
            {
                var response = CreateHttpResponseDelete(
                    requestUrl: GetRequestUrl(v_UrlResponse.DeletePhieuxuat) + "/" + Login.thongtindonvi.ma_co_so_kcb + "/" + ma_phieu,//Giống thêm, xóa : {ma_co_so_kcb}/
                    alreadyToken: this.GetToken()
                );
                return new Entity.DQG.ResponseResult(response, Entity.DQG.v_Send.Delete);
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new StackFrame().GetMethod(), ma_phieu);
            }
        }
    }
}
