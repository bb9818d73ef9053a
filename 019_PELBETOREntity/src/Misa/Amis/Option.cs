/*
 * Sends hospital purchase, sale and catalogue data to a remote accounting API over REST and
 * returns the server's verdict as text. Every request goes through ExecuteSync, which first posts
 * the stored credentials to get a fresh access token and then posts the JSON payload with that
 * token in a header. Both requests use one RClient that is built lazily from apiurl. Catalogue
 * methods for warehouses, items, units and account objects post to save_dictionary. The voucher
 * methods register the catalogue entries their lines refer to, then post purchase, sale or
 * stock-issue vouchers to save. app_id, org_company_code, access_code, apiurl and branch_id must
 * be set before the first call, and the sale methods also store the posted JSON through
 * MisaAdapter.
 */
using Newtonsoft.Json;
using PELBETOR.Adapter.Misa;
using PELBETOR.Common;
using PELBETOR.Common.RSharp;
using PELBETOR.Entity.Common;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PELBETOR.Entity.Misa.Amis
{
    /// <summary>
    /// Gọi api đồng bộ dữ liệu với MISA
    /// </summary>
    public class Option
    {
        /// <summary>
        /// Static field of this same type. The instance methods below read only the instance fields
        /// of the object they are called on, never this field.
        /// </summary>
        public static Misa.Amis.Option OptionMisaAmis;
        /// <summary>
        /// Goes into the token request body and is repeated at the top level of every sync payload
        /// built in this class, next to org_company_code.
        /// </summary>
        public string app_id { get; set; } = "";
        /// <summary>
        /// Sent with app_id and access_code when a token is requested, and copied into every
        /// dictionary and voucher payload so the server can match the data to a company.
        /// </summary>
        public string org_company_code { get; set; } = "";
        /// <summary>
        /// Used only in the token request body. It never appears in a sync payload.
        /// </summary>
        public string access_code { get; set; } = "";
        /// <summary>
        /// Base address for every relative resource path used here. It is read once, when the
        /// RClient getter first builds the client.
        /// </summary>
        public string apiurl { get; set; } = "";
        public string apicallback { get; set; } = "";
        /// <summary>
        /// Stamped on every catalogue entry and voucher this class builds. VoucherInSync also uses
        /// it as the organization_unit_id of the employee entry.
        /// </summary>
        public string branch_id { get; set; } = "";
        public string dateHDDT {get;set;} = "";
        /// <summary>
        /// Cached client behind the RClient property. It starts null and is filled on first access.
        /// The attribute keeps it out of any JSON written from this object, so serializing the
        /// settings does not try to write the client.
        /// </summary>
        [JsonIgnore]
        RClient fRClient = null;
        /// <summary>
        /// Used by the two sale methods after the voucher post to store the serialized payload
        /// together with patient, document and accounting-period values.
        /// </summary>
        MisaAdapter MisaAdapter = new MisaAdapter();
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Option()
        {
        }
        /// <summary>
        /// RClient
        /// </summary>
        [JsonIgnore]
        public RClient RClient
        {
            // Builds the client on the first read and returns that same instance on every later
            // read. A change to apiurl made after the first read therefore does not redirect this
            // object's requests.
            get
            {
                if (fRClient.IsNull())
                {
                    fRClient = new RClient(apiurl);
                }
                return fRClient;
            }
        }
        /// <summary>
        /// Lấy access token
        /// </summary>
        /// <returns></returns>
        public string Get_access_token()
        {
            try
            {
                // No token is cached. Each call performs a full token request, so every
                // ExecuteSync costs two round trips: one for the token and one for the payload.
                IRestResponse response = GetToken();
                var content = response.Content;
                // The token is nested. Data is first pulled out of the response body as JSON text,
                // and access_token is then read from that text in a second lookup.
                var Msg = content.JSON_GetStringValueOrEmpty("Data");
                var ErrorMsg = Msg.JSON_GetStringValueOrEmpty("access_token");
                // Despite its name, this local holds the token text read from Data. ExecuteSync
                // puts it straight into the X-MISA-AccessToken header.
                return ErrorMsg;
            }
            catch (Exception ex)
            {
                // Any failure in the token request or the JSON reads is rethrown, so the sync
                // method that asked for the token aborts as well.
                throw ex;
            }
        }
        /// <summary>
        /// Gọi api lấy token
        /// </summary>
        /// <returns></returns>
        public IRestResponse GetToken()
        {
            try
            {
                // The path is relative to apiurl. The body is a JSON object with exactly the three
                // keys app_id, access_code and org_company_code, taken from the current field
                // values.
                var request = new RestRequest("api/oauth/actopen/connect", Method.POST);
                request.AddHeader("Content-Type", "application/json");
                request.AddJsonBody(new Dictionary<string, string>
                {
                    { "app_id", app_id },
                    { "access_code", access_code },
                    { "org_company_code", org_company_code }
                });
                // Runs synchronously on the shared client and hands back the raw response. The
                // HTTP status is not inspected here, so Get_access_token works only from the body
                // content.
                IRestResponse response = this.RClient.Execute(request);
                return response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gọi api
        /// </summary>
        /// <param name="resourcePath"></param>
        /// <param name="requestBody"></param>
        /// <returns></returns>
        public string ExecuteSync(string resourcePath, Object requestBody)
        {
            try
            {
                // resourcePath is relative to apiurl. Callers in this class pass
                // apir/sync/actopen/save_dictionary for catalogue data and apir/sync/actopen/save
                // for vouchers, always with POST.
                RestRequest request = new RestRequest(resourcePath, Method.POST);
                request.AddHeader("Content-Type", "application/json");
                // The token is fetched at this point, before the body is added, so each sync
                // request is preceded by its own token round trip. An exception there ends this
                // method before anything is sent.
                request.AddHeader("X-MISA-AccessToken", Get_access_token());
                // Serialized with Newtonsoft defaults and added as the raw request body. Property
                // names therefore go out exactly as the payload types spell them, for example
                // app_id, org_company_code and Dictionary from the anonymous objects.
                request.AddParameter("application/json", JsonConvert.SerializeObject(requestBody), ParameterType.RequestBody);
                IRestResponse response = this.RClient.Execute(request);
                var Status = response.Content.JSON_GetStringValueOrEmpty("Success");
                // The Success field is read as text and parsed with bool.TryParse. When it is false
                // or missing, the returned text becomes the server's ErrorMessage. Callers test for
                // "TRUE" after ToUpper().
                if (!bool.TryParse(Status, out bool success) || success is false)
                {
                    Status = response.Content.JSON_GetStringValueOrEmpty("ErrorMessage");
                }
                // Example: a success body yields the Success text that bool.TryParse accepted,
                // which upper-cases to TRUE. A body with Success false and ErrorMessage "X" yields
                // "X". Callers cannot tell an error message apart from any other non-TRUE text.
                return Status;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sync Stock
        /// </summary>
        /// <param name="stockList"></param>
        /// <returns></returns>
        public string StockSync(List<Misa.Amis.Stock> stockList)
        {
            try
            {
                // The anonymous member names become the JSON keys, so the warehouse list is sent
                // as the Dictionary array next to app_id and org_company_code.
                var requestBody = new
                {
                    app_id,
                    org_company_code,
                    Dictionary = stockList
                };
                // Returns ExecuteSync's text: either the accepted Success value or the server's
                // error message.
                return ExecuteSync("apir/sync/actopen/save_dictionary", requestBody);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Inventory_item
        /// </summary>
        /// <param name="inventor_List"></param>
        /// <returns></returns>
        public string InventorySync(List<Misa.Amis.Inventory_item> inventor_List)
        {
            try
            {
                // When IsList rejects the input, this message is returned without any network
                // call. Inside ListInventorySync and DVTInventorySync it is simply appended to the
                // batch report, like a server reply.
                if (!inventor_List.IsList()) return $"Input is not a valid List.";
                var requestBody = new
                {
                    app_id,
                    org_company_code,
                    Dictionary = inventor_List
                };
                var json = JsonConvert.SerializeObject(requestBody).ToString();
                // Item entries (dictionary_type 3) and unit entries (dictionary_type 6) share this
                // endpoint and payload type. The dictionary_type inside each element tells them
                // apart.
                return ExecuteSync("apir/sync/actopen/save_dictionary", requestBody);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hàm chuyểndanh muc hàng hóa từ  datatable sang list inventory
        /// </summary>
        /// <param name="data"></param>
        /// <param name="inventoryitem_Type">0:Thuoc, 1:DichVu, 2:ChiPhi,3:VatTu,4:VatTuYTe</param>
        /// <returns></returns>
        public string ListInventorySync(DataTable data, int inventoryitem_Type)
        {
            try
            {
                // Collects one "Lần : n : reply" segment per batch sent. It stays empty when the
                // table has no rows, and that empty string is returned.
                string result = "";
                Misa.Amis.Inventory_item inventory_Item;
                List<Misa.Amis.Inventory_item> inventory_List = new List<Misa.Amis.Inventory_item>();
                // The method works on a copy because the type-2 branch renames columns. The
                // caller's table keeps its macls and tencls columns, which the sale methods' CLS
                // loops still read after calling this method.
                DataTable DTcopy = data.Copy();
                if (DTcopy != null & DTcopy.Rows.Count > 0)
                {
                    // Units are registered before items, so every dvt value the items refer to has
                    // been sent first. The reply text from the unit sync is not added to result.
                    // This step needs a string column named dvt.
                    DVTInventorySync(DTcopy);
                    // mod is the zero-based index that closes the current batch of 100 rows.
                    // lanthu numbers the batches from 1 and labels each reply.
                    int mod = 100;
                    int lanthu = 1;
                    for (int i = 0; i < DTcopy.Rows.Count; i++)
                    {
                        string mahh = "";
                        string inventory_item_code = "";
                        // Type 2 rows arrive keyed macls and tencls. Renaming them lets the shared
                        // mahh and tenhh reads below serve both table shapes. The renames take
                        // effect on the first row, and after that Contains no longer finds the old
                        // names.
                        if (inventoryitem_Type == 2)
                        {
                            if (DTcopy.Columns.Contains("macls")) DTcopy.Columns["macls"].ColumnName = "mahh";
                            if (DTcopy.Columns.Contains("tencls")) DTcopy.Columns["tencls"].ColumnName = "tenhh";
                            // Chi phí rows get a CLS prefix on both the id source and the code.
                            // For example, macls 45 becomes CLS45, which matches the
                            // inventory_item_code the sale methods put on CLS detail lines.
                            mahh = "CLS" + DTcopy.Rows[i]["mahh"]?.ToString();
                            inventory_item_code = "CLS" + DTcopy.Rows[i]["mahh"]?.ToString();
                        }
                        else
                        {
                            // The DataRow indexer returns DBNull rather than null for an empty
                            // cell, and DBNull converts to an empty string. A row without a code
                            // therefore gives "" here.
                            mahh = DTcopy.Rows[i]["mahh"]?.ToString() ?? "";
                            inventory_item_code = DTcopy.Rows[i]["mahh"]?.ToString() ?? "";
                        }
                        // The id is derived from the same code string that is sent as
                        // inventory_item_code. For CLS rows this includes the prefix, so the id
                        // source is CLS45 and not 45.
                        inventory_Item = new Misa.Amis.Inventory_item
                        {
                            dictionary_type = 3,//1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                            inventory_item_id = GuidConverter.StringToGuid(mahh),
                            inventory_item_name = DTcopy.Rows[i]["tenhh"]?.ToString() ?? "",
                            inventory_item_code = inventory_item_code,
                            inventory_item_type = inventoryitem_Type,//0=thuốc,1=dịch vụ,2=chi phí,3=vật tư, 4=vật tư y tế 
                            unit_name = DTcopy.Rows[i]["dvt"]?.ToString() ?? "",
                            inactive = false,
                            branch_id = branch_id
                        };
                        inventory_List.Add(inventory_Item);
                        // Sends the batch when it is full or when the last row is reached. Example
                        // with 250 rows: batches go out at i = 99, 199 and 249 with 100, 100 and
                        // 50 items, labelled Lần 1, 2 and 3. data and its copy have the same row
                        // count.
                        if (i == mod - 1 || i == data.Rows.Count - 1)
                        {
                            result = result + "Lần : " + lanthu.ToString() + " : " + InventorySync(inventory_List);
                            lanthu++;
                            // Moves the next boundary. With lanthu 2, mod becomes 200, so the next
                            // batch is sent at index 199.
                            mod = 100 * lanthu;
                            // Starts a new list so the next batch carries only the rows after this
                            // flush.
                            inventory_List = new List<Misa.Amis.Inventory_item>();
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hàm thêm mới danh mục DVT vào misa
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string DVTInventorySync(DataTable data)
        {
            try
            {
                // Same batched report format as ListInventorySync. The caller there does not use
                // this text.
                string result = "";
                Misa.Amis.Inventory_item inventory_Item;
                List<Misa.Amis.Inventory_item> inventory_List = new List<Misa.Amis.Inventory_item>();
                DataTable dtDVT = new DataTable();
                dtDVT.Columns.Add("dvt", typeof(string));
                // Field<string> turns DBNull into null, so empty and null units are both filtered
                // out before Distinct. Example: dvt values Viên, Viên, Hộp and an empty cell give
                // two unit entries. The column must exist and hold strings, or an exception is
                // thrown.
                IEnumerable<string> distinctTenantIds = data.AsEnumerable().Where(r => !string.IsNullOrEmpty(r.Field<string>("dvt")))
                    .Select(r => r.Field<string>("dvt")).Distinct();
                foreach (var mahh in distinctTenantIds)
                {
                    // The distinct names go into a one-column table so the batching loop below can
                    // index them like ListInventorySync does with its rows.
                    dtDVT.Rows.Add(mahh);
                }
                // With no non-empty unit names nothing is posted and an empty string is returned.
                if (dtDVT != null & dtDVT.Rows.Count > 0)
                {
                    int mod = 100;
                    int lanthu = 1;
                    for (int i = 0; i < dtDVT.Rows.Count; i++)
                    {
                        // Unit entries are dictionary type 6. unit_id is derived from the unit
                        // name, the same text sent as unit_name, so an entry's id and display name
                        // come from one string.
                        inventory_Item = new Misa.Amis.Inventory_item
                        {
                            dictionary_type = 6,//1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                            unit_id = GuidConverter.StringToGuid(dtDVT.Rows[i]["dvt"]?.ToString() ?? ""),
                            unit_name = dtDVT.Rows[i]["dvt"]?.ToString() ?? "",
                            inactive = false,
                            branch_id = branch_id
                        };
                        inventory_List.Add(inventory_Item);
                        // Same 100-per-batch rule as ListInventorySync. Example: 130 distinct
                        // units are sent as batches of 100 and 30.
                        if (i == mod - 1 || i == dtDVT.Rows.Count - 1)
                        {
                            result = result + "Lần : " + lanthu.ToString() + " : " + InventorySync(inventory_List);
                            lanthu++;
                            mod = 100 * lanthu;
                            inventory_List = new List<Misa.Amis.Inventory_item>();
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Thêm mới danh mục đối tượng (Vendor)
        /// </summary>
        /// <param name="Account_object_list"></param>
        /// <returns></returns>
        public string AccountObjectSync(List<Misa.Amis.Account_object> Account_object_list)
        {
            try
            {
                // Customers, vendors and employees all go through this one call. The is_vendor,
                // is_customer and is_employee flags inside each entry decide the role.
                var requestBody = new
                {
                    app_id,
                    org_company_code,
                    Dictionary = Account_object_list
                };
                var json = JsonConvert.SerializeObject(requestBody).ToString();
                // Returns the save_dictionary reply. VoucherInSync compares it with TRUE after
                // ToUpper to decide whether to post the purchase.
                return ExecuteSync("apir/sync/actopen/save_dictionary", requestBody);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Thêm mới chứng từ mua hàng nhập kho
        /// </summary>
        /// <param name="sohd"></param>
        /// <param name="kyhieu"></param>
        /// <param name="ListHangHoa"></param>
        /// <param name="manv"></param>
        /// <param name="tennv"></param>
        /// <param name="makho"></param>
        /// <param name="tenkho"></param>
        /// <param name="manpp"></param>
        /// <param name="tennpp"></param>
        /// <param name="diachi_npp"></param>
        /// <param name="ngayhd"></param>
        /// <param name="thanhtienvat"></param>
        /// <returns></returns>
        public string VoucherInSync(string sohd, string kyhieu, DataTable ListHangHoa, string manv, string tennv, string makho, string tenkho, string manpp, string tennpp, string diachi_npp, string ngayhd, decimal thanhtienvat)
        {
            try
            {
                // Stays empty while the purchase can go ahead. Once it holds the no-goods message,
                // the posting block is skipped and that message is returned.
                string result = "";
                // Running sum of thanhtienvat over all goods rows. It is used only to choose the
                // voucher's reftype.
                decimal SumPrice= decimal.Zero;
                //Tạo danh mục Stock
                //----- Stock ở đây là khoa dược, khoa nhà thuốc, phòng thuốc (Thuốc)
                List<Misa.Amis.Stock> Stock_list = new List<Misa.Amis.Stock>
                {
                    new Misa.Amis.Stock
                    {
                        // Only the makho warehouse is registered here. The detail lines take their
                        // stock_code from each row's khochan column, so those codes are not added
                        // to the catalogue by this method.
                        dictionary_type = 5,   //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                        stock_id = GuidConverter.StringToGuid(makho),
                        stock_code = makho,
                        stock_name = tenkho,
                        branch_id = branch_id,
                        inactive = false,
                        created_date = "",
                        created_by = "",
                        modified_date = "",
                        modified_by = "",
                        State = 1   //1 Thêm mới, 2 Sửa
                    },
                };
                // One DetailIn per goods row, in table order. sort_order comes from the row's stt
                // column, not from the loop index.
                List<Misa.Amis.DetailIn> detaiList = new List<Misa.Amis.DetailIn>();
                Misa.Amis.DetailIn detain;
                //Tạo danh mục hàng hóa
                List<Misa.Amis.Inventory_item> inventory_item_list = new List<Misa.Amis.Inventory_item>();
                // An empty table produces the fixed message and no network call. A null table
                // throws at this point, and the exception is rethrown to the caller.
                if (ListHangHoa.Rows.Count > 0)
                {
                    Misa.Amis.Inventory_item Inventory_item;
                    // Each row must supply stt, soluong, giavat, thanhtienvat, ck, tenhh, mahh,
                    // dvt, khochan, solo and handung. Convert.ToInt32 throws on a DBNull stt or
                    // ck, and the catch rethrows it.
                    for (int i = 0; i < ListHangHoa.Rows.Count; i++)
                    {
                        //Tạo detail
                        detain = new Misa.Amis.DetailIn()
                        {
                            sort_order = Convert.ToInt32(ListHangHoa.Rows[i]["stt"]),
                            inventory_resale_type_id = 0,   //0-Cửa hàng; 1-Kho khu vực (Mặc định là cửa hàng)
                            quantity = ListHangHoa.Rows[i]["soluong"].toDecimal(),
                            main_quantity = ListHangHoa.Rows[i]["soluong"].toDecimal(),
                            unit_price = ListHangHoa.Rows[i]["giavat"].toDecimal(),
                            main_unit_price = ListHangHoa.Rows[i]["giavat"].toDecimal(),
                            main_convert_rate = decimal.One,
                            amount_oc = ListHangHoa.Rows[i]["thanhtienvat"].toDecimal(),
                            amount = ListHangHoa.Rows[i]["thanhtienvat"].toDecimal(),
                            discount_rate = Convert.ToInt32(ListHangHoa.Rows[i]["ck"]),
                            discount_amount_oc = Convert.ToInt32(ListHangHoa.Rows[i]["ck"]),
                            discount_amount = Convert.ToInt32(ListHangHoa.Rows[i]["ck"]),
                            inward_amount = ListHangHoa.Rows[i]["thanhtienvat"].toDecimal(),//Số tiền nhập kho
                            vat_rate = -1,      //Rất Quan Trọng, nếu vat_rate <> -1 thì Misa sẽ cọng thêm tiền thuế vào giá trị vô, và bị đa số hóa đơn
                            vat_amount_oc = 0,
                            vat_amount = 0,
                            description = ListHangHoa.Rows[i]["tenhh"].ToString(),
                            debit_account = "",      //Tk nợ
                            credit_account = "",     //Tk có
                            exchange_rate_operator = "*",
                            vat_account = "",
                            vat_description = "",
                            is_description = false,
                            inventory_item_code = ListHangHoa.Rows[i]["mahh"].ToString(),
                            inventory_item_type = 0,     //0-Hàng hóa; 1-Hàng hóa (Mặc định là 0) Thuốc là 0 còn vật tư y tế là 4
                            unit_name = ListHangHoa.Rows[i]["dvt"].ToString(),
                            main_unit_name = ListHangHoa.Rows[i]["dvt"].ToString(),
                            stock_code = ListHangHoa.Rows[i]["khochan"].ToString(),
                            exchange_rate = 0,
                            status = 0,
                            list_item_code = "",
                            list_item_name = "",
                            lot_no = ListHangHoa.Rows[i]["solo"].ToString(),
                            expiry_date = ListHangHoa.Rows[i]["handung"].ToString()
                        };
                        // Example: rows with thanhtienvat 12,000,000 and 9,000,000 bring SumPrice
                        // to 21,000,000.
                        SumPrice += ListHangHoa.Rows[i]["thanhtienvat"].toDecimal();
                        detaiList.Add(detain);
                        // A catalogue entry for the goods is built per row from the same mahh,
                        // tenhh and dvt values the detail line uses, with item type 0.
                        Inventory_item = new Misa.Amis.Inventory_item()
                        {
                            dictionary_type = 3,   //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                            inventory_item_id = GuidConverter.StringToGuid(ListHangHoa.Rows[i]["mahh"].ToString()),
                            inventory_item_name = ListHangHoa.Rows[i]["tenhh"].ToString(),
                            inventory_item_code = ListHangHoa.Rows[i]["mahh"].ToString(),
                            inventory_item_type = 0,    //0 Thuốc, 1 Dịch vụ, 2 Chi phí, 3 Vật tư, 4 Vật tư y tế
                            unit_name = ListHangHoa.Rows[i]["dvt"].ToString(),
                            inactive = false,
                            branch_id = branch_id,
                        };
                        inventory_item_list.Add(Inventory_item);
                    }
                }
                else result = "KHÔNG CÓ HÀNG HOÁ ĐỂ THÊM";
                // Reached with an empty result only when at least one goods row was read.
                if (result == "")
                {
                    //Tạo danh mục đối tượng (Vendor)
                    List<Misa.Amis.Account_object> Account_object_list = new List<Misa.Amis.Account_object>
                    {
                        new Misa.Amis.Account_object
                        {
                            dictionary_type = 1,        //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                            is_vendor = true,
                            is_customer = false,
                            is_employee = false,
                            inactive = false,
                            account_object_type = 0,    //1 Cá nhân; 0 Tổ chức (Mặc định là 0)
                            account_object_id = GuidConverter.StringToGuid(manpp),
                            account_object_code = manpp,
                            account_object_name = tennpp,
                            branch_id = branch_id
                        },
                        new Misa.Amis.Account_object
                        {
                            dictionary_type = 1,        //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                            is_vendor = false,
                            is_customer = false,
                            is_employee = true,
                            organization_unit_id = branch_id,
                            inactive = false,
                            account_object_type = 1,    //1 Cá nhân; 0 Tổ chức (Mặc định là 0)
                            account_object_id = GuidConverter.StringToGuid(manv),
                            account_object_code = manv,
                            account_object_name = tennv,
                            branch_id = branch_id
                        }
                    };
                    // The warehouse entry is saved first. Because && short-circuits, a warehouse
                    // failure skips the account-object call. Either failure leaves result empty
                    // and no voucher is posted. ToUpper lets True and true both pass. The two
                    // entries are the supplier from manpp as an organization and the employee from
                    // manv as an individual.
                    if (StockSync(Stock_list).ToUpper() == "TRUE" && AccountObjectSync(Account_object_list).ToUpper() == "TRUE")
                    {
                        // Carries the supplier invoice's identity. inv_template_no joins sohd and
                        // kyhieu with a slash, so sohd 123 and kyhieu AB give 123/AB, while
                        // inv_series and inv_no keep the parts separately.
                        Misa.Amis.PuInvoice PuInvoice = new Misa.Amis.PuInvoice
                        {
                            branch_id = branch_id,
                            refdate = ngayhd,
                            posted_date = ngayhd,
                            inv_date = ngayhd,
                            is_posted_finance = true,
                            include_invoice = 1, //0:Phiếu xuất kho,  1:Phiếu Xuất kho - Hóa đơn; 2: Hóa đơn kiêm phiếu XK;  3: Hóa đơn
                            is_paid = false, //True: Đã trả tiền ; False: Chưa trả tiền
                            account_object_name = tennpp,
                            account_object_code = manpp,
                            account_object_address = diachi_npp,
                            account_object_tax_code = "",
                            inv_template_no = sohd + "/" + kyhieu,
                            inv_series = kyhieu,
                            inv_no = sohd,
                            reftype = 3400
                        };
                        // Example: SumPrice 21,000,000 meets the 20,000,000 threshold and switches
                        // reftype to 302, while 19,999,999 keeps 307. The org_reftype field below
                        // stays 307 in both cases.
                        int reftype = 307;  //Chứng từ nguồn cho PS chứng từ mua hàng nhập kho
                        if (SumPrice >= 20_000_000) reftype = 302;    //Chứng từ nguồn cho PS chứng từ chi tiền gửi ngân hàng
                        // org_refid is built from sohd, kyhieu and ngayhd joined by slashes. The
                        // same invoice number and series on a different date therefore give a
                        // different source string.
                        List<VoucherIn> VoucherIN = new List<VoucherIn>
                        {
                            new VoucherIn
                            {
                                //-----Chi tiết hàng hóa
                                detail = detaiList,
                                pu_invoice = PuInvoice,
                                voucher_type = 18, //Loại chứng từ của phiếu nhập kho.
                                org_refid = GuidConverter.StringToGuid(sohd + "/" + kyhieu+ "/"+ngayhd),
                                org_refno = sohd,
                                org_reftype = 307, //Loại chứng từ của chứng từ nguồn307: chứng từ mua hàng nhập kho
                                org_reftype_name = "MUA HÀNG NHẬP KHO",
                                branch_id = branch_id,
                                employee_code = manv,
                                employee_name = tennv,
                                include_invoice = 1, //0:Phiếu xuất kho,  1:Phiếu Xuất kho - Hóa đơn; 2: Hóa đơn kiêm phiếu XK;  3: Hóa đơn
                                refdate = ngayhd,
                                posted_date = ngayhd,
                                in_reforder = ngayhd, //Chỉ dùng để sắp xếp. Không lưu DB. Khuyến khích không truyền theo data.
                                is_posted_finance = true, //True: Hạch toán kế toán ; False: Không hạch toán kế toán
                                paid_status = 0, //0: Chưa trả tiền ; 1: Trả tiền ngay
                                exchange_rate = decimal.One,
                                refno_finance = "",
                                account_object_code = manpp,
                                account_object_name = tennpp,
                                account_object_address = diachi_npp, //Nên dùng thông tin của NCC
                                journal_memo = "MUA HÀNG NHẬP KHO",
                                currency_id = "VND",    //Dạng chuổi trong Db là 'VND' mà nhé, ko phải dạng số
                                reftype = reftype,   //reftype307: Chứng từ mua hàng nhập kho
                                caba_journal_memo = "MUA HÀNG NHẬP KHO",
                                payment_term_code = "", //fieldname='phuongthuctt', display='Phương thức thu tiền', columnname='5 TM/CK'
                                created_date = ngayhd,
                                created_by = tennv,
                                modified_date = "",
                                modified_by = ""
                            },
                        };
                        // The Dictionary array is sent empty. The warehouse and account objects
                        // this voucher refers to were saved by the two calls in the condition
                        // above.
                        List<object> Dictionary = new List<object>();
                        RootIn data = new RootIn
                        {
                            app_id = app_id,
                            org_company_code = org_company_code,
                            Voucher = VoucherIN,
                            Dictionary = Dictionary
                        };
                        var json = JsonConvert.SerializeObject(data).ToString();

                        // Posts to save rather than save_dictionary. The reply, TRUE-like text or
                        // an error message, replaces the empty result and is returned.
                        result = ExecuteSync("apir/sync/actopen/save", data);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gửi phiếu xuất kho kèm chứng từ tham chiếu
        /// </summary>
        /// <param name="_Voucher"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public string VoucherOutwardSync(List<Misa.Amis.VoucherOutward> _Voucher, List<Misa.Amis.reference> reference)
        {
            try
            {
                List<object> Dictionary = new List<object>();
                Misa.Amis.RootOutward data = new Misa.Amis.RootOutward
                {
                    app_id = app_id,
                    org_company_code = org_company_code,
                    voucher = _Voucher,
                    reference = reference,
                    Dictionary = Dictionary
                };
                var json = JsonConvert.SerializeObject(data).ToString();
                return ExecuteSync("apir/sync/actopen/save", data);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Hàm tạo 3 sub có phiếu xuất kho, hoa don và hàng hóa
        /// </summary>
        /// <param name="KemHoaDon">CheckOut.Kemhoadon</param>
        /// <param name="KemPhieuXuatKho">CheckOut.KemPhieuxuatKho</param>
        /// <param name="PhieuXuatKhoRieng">CheckOut.PhieuXuatKhoRieng</param>
        /// <param name="dtThuoc"></param>
        /// <returns></returns>
        public string VoucherOutSync(bool KemHoaDon, bool KemPhieuXuatKho, bool PhieuXuatKhoRieng, bool GuiPhieuBanHangBHYT, CustomerInvoiceInfo CustomerInfo, DataTable dtThuoc, DataTable dtCLS)
        {
            try
            {
                // Holds only the sale voucher's reply at the end. Catalogue and issue-slip replies
                // are not collected here.
                string result = "";
                // Default customer name. It is replaced by the patient's name only when a receipt
                // number is present and GuiPhieuBanHangBHYT is false.
                string TenBenhNhan = "Bảo Hiểm Xã Hội tỉnh Bà Rịa - Vũng Tàu";
                // dongia and soluongsau live outside the loops and are assigned only in the
                // full-price branch, so they keep their last value between rows.
                decimal dongia = 0;
                decimal soluongsau = 0;
                decimal thanhtien = 0;
                decimal Phaithu = 0;
                string khoanhathuoc = "PHIẾU THU";
                int isCreatedInvoice = 1;
                int includeInvoice = 0;
                // This test uses IsNullOrEmpty but the next one compares with "" only. A null Sobl
                // therefore keeps the default name yet still counts as PHIẾU THU with
                // isCreatedInvoice 1.
                if (!string.IsNullOrEmpty(CustomerInfo.Sobl) && GuiPhieuBanHangBHYT==false)
                {
                    TenBenhNhan = CustomerInfo.Hotenbn;
                }
                // The non-short-circuit | evaluates both sides. An empty receipt number or a BHYT
                // send turns the document name into PHIẾU GHI NỢ and marks the invoice as not yet
                // issued.
                if(CustomerInfo.Sobl=="" | GuiPhieuBanHangBHYT is true)
                {
                    khoanhathuoc = "PHIẾU GHI NỢ";
                    isCreatedInvoice = 0;
                }
                //Tạo account object
                List<Misa.Amis.Account_object> Account_object_list = new List<Misa.Amis.Account_object>();
                Misa.Amis.Account_object Account_object;
                // The employee entry is added only when Manv is not the empty string, and it is
                // placed before the customer entry in the list that AccountObjectSync sends.
                if (CustomerInfo.Manv != "")
                {
                    Misa.Amis.Account_object Account_object1 = new Misa.Amis.Account_object
                    {
                        dictionary_type = 1,    //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                        account_object_type = 1,    //1 Cá nhân; 0 Tổ chức (Mặc định là 0)
                        is_vendor = false,
                        is_customer = false,
                        is_employee = true,
                        organization_unit_id = GuidConverter.StringToGuid(CustomerInfo.Manv),
                        account_object_id = GuidConverter.StringToGuid(CustomerInfo.Manv),
                        account_object_code = CustomerInfo.Manv,
                        account_object_name = CustomerInfo.Hotennv,
                        branch_id = branch_id,
                        inactive = false
                    };
                    Account_object_list.Add(Account_object1);
                }
                // The customer entry is always added and is named with TenBenhNhan. In the default
                // case the patient code Mabn is saved under the fixed default name.
                Account_object = new Misa.Amis.Account_object
                {
                    dictionary_type = 1,    //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                    account_object_type = 1,    //1 Cá nhân; 0 Tổ chức (Mặc định là 0)
                    is_vendor = false,
                    is_customer = true,
                    is_employee = false,
                    organization_unit_id = "",
                    account_object_id = GuidConverter.StringToGuid(CustomerInfo.Mabn),
                    account_object_code = CustomerInfo.Mabn,
                    account_object_name = TenBenhNhan,
                    branch_id = branch_id,
                    inactive = false
                };
                Account_object_list.Add(Account_object);
                //Stock
                List< Misa.Amis.DetailOut > DetailOutList = new List<Misa.Amis.DetailOut>();
                // Starting warehouse values. Each drug row sets both values again inside the loop,
                // and the separate issue slip further down reuses these same variables.
                string stock_code = "13";
                string stock_name = "KHO NHÀ THUỐC";
                //Tạo bảng hàng hóa và danh mục hàng hóa
                if (dtThuoc != null && dtThuoc.Rows.Count > 0)
                {
                    // Registers units and drug items as type 0 before the sale lines refer to them
                    // by mahh. The batch replies are not checked, so a catalogue failure does not
                    // stop the voucher.
                    ListInventorySync(dtThuoc, 0);
                    for (int i = 0; i < dtThuoc.Rows.Count; i++)
                    {
                        // A row with khoaduoc "1" switches the warehouse to code 14. Other rows
                        // use warehouse code 13.
                        if ((dtThuoc.Rows[i]["khoaduoc"]?.ToString()??"") == "1")
                        {
                            stock_code = "14";
                            stock_name = "KHO DƯỢC";
                        }
                        else
                        {
                            stock_code = "13";
                            stock_name = "KHO NHÀ THUỐC";
                        }
                        // KemHoaDon, KemPhieuXuatKho and Ptthu are the same for every row, so all
                        // rows of a call take the same branch. In the first two branches unit
                        // price and quantity stay 0 and only the amount is sent.
                        if (KemHoaDon is false && KemPhieuXuatKho is false)
                        {
                            // Amount left after the Ptthu percent. Example: thanhtien 200,000 with
                            // Ptthu 20 gives 200,000 × 80 / 100 = 160,000.
                            thanhtien = dtThuoc.Rows[i]["thanhtien"].toDecimal() * (100 - CustomerInfo.Ptthu.toDecimal()) / 100;
                        }
                        else if (KemHoaDon is true && KemPhieuXuatKho is false && CustomerInfo.Ptthu.toDecimal() > 0)
                        {
                            // Only the Ptthu share. The same example gives 200,000 × 0.2 = 40,000.
                            // With Ptthu 0 this branch is skipped and the full-price branch runs
                            // instead.
                            thanhtien = dtThuoc.Rows[i]["thanhtien"].toDecimal() * (CustomerInfo.Ptthu.toDecimal() / 100);
                        }
                        else
                        {
                            // Full-price branch. Unit price comes from giaban, quantity from
                            // soluong and amount from thanhtien, all read as stored in the row.
                            dongia = dtThuoc.Rows[i]["giaban"].toDecimal();
                            soluongsau = dtThuoc.Rows[i]["soluong"].toDecimal();
                            thanhtien = dtThuoc.Rows[i]["thanhtien"].toDecimal();
                        }
                        Misa.Amis.DetailOut inv;
                        // cost_amount_finance is giavat × soluong whichever amount branch ran. For
                        // example, 5,000 × 10 gives 50,000. sort_order numbers the drug lines from
                        // 1.
                        inv = new Misa.Amis.DetailOut
                        {
                            inventory_item_code = dtThuoc.Rows[i]["mahh"]?.ToString()??"",
                            inventory_item_name = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            inventory_item_type = 0,    //0 Thuốc, 1 Dịch vụ, 2 Chi phí, 3 Vật tư, 4 Vật tư y tế
                            unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            unit_price = dongia,
                            cost_unit_price_finance = dtThuoc.Rows[i]["giavat"].toDecimal(),
                            cost_amount_finance = dtThuoc.Rows[i]["giavat"].toDecimal() * dtThuoc.Rows[i]["soluong"].toDecimal(),
                            quantity = soluongsau,
                            main_unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            main_unit_price = dongia,
                            main_quantity = soluongsau,
                            main_convert_rate = decimal.One,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_code = CustomerInfo.Mabn,
                            stock_name = stock_name,
                            stock_code = stock_code,
                            sort_order = i + 1,
                            amount_oc = thanhtien,
                            amount = thanhtien,
                            discount_rate = decimal.Zero,
                            discount_amount_oc = decimal.Zero,
                            discount_amount = decimal.Zero,
                            vat_rate = -1,
                            vat_amount_oc = decimal.Zero,
                            vat_amount = decimal.Zero,
                            description = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            debit_account = "",
                            credit_account = "",
                            discount_account = "",
                            vat_account = "",
                            exchange_rate_operator = "*",
                            vat_description = "",
                            cost_account = "",
                            stock_account = "",
                            inventory_resale_type_id = 0
                        };
                        DetailOutList.Add(inv);
                    }
                }

                if (dtCLS != null && dtCLS.Rows.Count > 0)
                {
                    // Registers CLS items as type 2 with the CLS prefix. Because that method works
                    // on a copy, dtCLS still has macls and tencls for the loop below.
                    ListInventorySync(dtCLS, 2);
                    for (int i = 0; i < dtCLS.Rows.Count; i++)
                    {
                        // Same three amount rules as the drug lines, driven by the same flags and
                        // Ptthu. Every CLS row therefore takes the same branch as the drug rows.
                        if (KemHoaDon is false && KemPhieuXuatKho is false)
                        {
                            thanhtien = dtCLS.Rows[i]["thanhtien"].toDecimal() * (100 - CustomerInfo.Ptthu.toDecimal()) / 100;
                        }
                        else if (KemHoaDon is true && KemPhieuXuatKho is false && CustomerInfo.Ptthu.toDecimal() > 0)
                        {
                            thanhtien = dtCLS.Rows[i]["thanhtien"].toDecimal() * (CustomerInfo.Ptthu.toDecimal() / 100);//còn Chiết khấu cuối hóa đơn hay phiếu thu
                        }
                        else
                        {
                            // CLS rows read their unit price from dongia, while drug rows read it
                            // from giaban.
                            dongia = dtCLS.Rows[i]["dongia"].toDecimal();
                            soluongsau = dtCLS.Rows[i]["soluong"].toDecimal();
                            thanhtien = dtCLS.Rows[i]["thanhtien"].toDecimal();
                        }
                        // The line's waiver amount and percent become its discount fields. Any row
                        // with a positive value sets discount_type to 1 for the whole voucher,
                        // unless a positive Miengiam later sets it to 3.
                        decimal clsMiengiam = dtCLS.Rows[i]["thanhtienmg"].toDecimal();
                        decimal ptMg = dtCLS.Rows[i]["ptmiengiam"].toDecimal();
                        if (clsMiengiam > 0 || ptMg > 0) includeInvoice = 1;
                        Misa.Amis.DetailOut inv;
                        // The code CLS + macls matches what ListInventorySync registered for type
                        // 2. CLS lines carry no warehouse and no cost values, and sort_order
                        // restarts at 1, the same as the drug lines.
                        inv = new Misa.Amis.DetailOut
                        {
                            inventory_item_code = "CLS" + dtCLS.Rows[i]["macls"]?.ToString(),
                            inventory_item_name = dtCLS.Rows[i]["tencls"]?.ToString()??"",
                            inventory_item_type = 2,    //0 Thuốc, 1 Dịch vụ, 2 Chi phí, 3 Vật tư, 4 Vật tư y tế
                            unit_name = dtCLS.Rows[i]["dvt"]?.ToString()??"",
                            unit_price = dongia,
                            cost_unit_price_finance = decimal.Zero,
                            cost_amount_finance = decimal.Zero,
                            quantity = soluongsau,
                            main_unit_name = dtCLS.Rows[i]["dvt"]?.ToString()??"",
                            main_unit_price = dongia,
                            main_quantity = soluongsau,
                            main_convert_rate = decimal.One,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_code = CustomerInfo.Mabn,
                            stock_name = "",
                            stock_code = "",
                            sort_order = i + 1,
                            amount_oc = thanhtien,
                            amount = thanhtien,
                            discount_rate = ptMg,
                            discount_amount_oc = clsMiengiam,
                            discount_amount = clsMiengiam,
                            vat_rate = -1,
                            vat_amount_oc = decimal.Zero,
                            vat_amount = decimal.Zero,
                            description = dtCLS.Rows[i]["tencls"]?.ToString()??"",
                            debit_account = "",
                            credit_account = "",
                            discount_account = "",
                            vat_account = "",
                            exchange_rate_operator = "*",
                            vat_description = "",
                            cost_account = "",
                            stock_account = "",
                            inventory_resale_type_id = 0
                        };
                        DetailOutList.Add(inv);
                    }
                    // The waiver line is built only inside the CLS block. A positive Miengiam with
                    // no CLS rows adds no line, although discount_type is still set to 3 further
                    // down.
                    if (CustomerInfo.Miengiam > decimal.Zero)
                    {
                        //Đưa miễn giảm vào chi phí khác
                        Misa.Amis.DetailOut inv;
                        List<Misa.Amis.Inventory_item> inventory_item_list = new List<Misa.Amis.Inventory_item>();
                        // The CLSMG line has a zero amount. The waiver appears only as its
                        // discount amount. Its sort_order of dtCLS.Rows.Count + 1 places it right
                        // after the CLS lines, for example 4 when there are three CLS rows.
                        inv = new Misa.Amis.DetailOut
                        {
                            inventory_item_code = "CLSMG",
                            inventory_item_name = "Miễn giảm",
                            inventory_item_type = 2,    //0 Thuốc, 1 Dịch vụ, 2 Chi phí, 3 Vật tư, 4 Vật tư y tế
                            unit_name = "Lần",
                            unit_price = decimal.Zero,
                            cost_unit_price_finance = decimal.Zero,
                            cost_amount_finance = decimal.Zero,
                            quantity = decimal.One,
                            main_unit_name = "Lần",
                            main_unit_price = decimal.Zero,
                            main_quantity = decimal.Zero,
                            main_convert_rate = decimal.One,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_code = CustomerInfo.Mabn,
                            stock_name = "",
                            stock_code = "",
                            sort_order = dtCLS.Rows.Count + 1,
                            amount_oc = decimal.Zero,
                            amount = decimal.Zero,
                            discount_rate = decimal.Zero,
                            discount_amount_oc = CustomerInfo.Miengiam,
                            discount_amount = CustomerInfo.Miengiam,
                            vat_rate = -1,
                            vat_amount_oc = decimal.Zero,
                            vat_amount = decimal.Zero,
                            description = "Miễn giảm",
                            debit_account = "",
                            credit_account = "",
                            discount_account = "",
                            vat_account = "",
                            exchange_rate_operator = "*",
                            vat_description = "",
                            cost_account = "",
                            stock_account = "",
                            inventory_resale_type_id = 0
                        };
                        DetailOutList.Add(inv);

                        Misa.Amis.Inventory_item Inventory_item;
                        // Registers the CLSMG catalogue entry every time a waiver line is built,
                        // so its code is sent before the sale voucher that uses it.
                        Inventory_item = new Misa.Amis.Inventory_item()
                        {
                            dictionary_type = 3,   //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                            inventory_item_id = GuidConverter.StringToGuid("CLSMG"),
                            inventory_item_name = "Miễn giảm",
                            inventory_item_code = "CLSMG",
                            inventory_item_type = 2,        //0-Thuốc, 1-Dịch vụ, 2-Chi phí, 3-Vật tư (Mặc định là 0) Thuốc là 0 còn vật tư y tế là 4
                            unit_name = "Lần",
                            inactive = false,
                            branch_id = branch_id,
                        };
                        inventory_item_list.Add(Inventory_item);
                        InventorySync(inventory_item_list);
                    }
                }
                // The stock-issue block rides along only when KemPhieuXuatKho is true. Otherwise
                // in_outward stays null in the voucher.
                Misa.Amis.in_outward INOUT = null;
                if (KemPhieuXuatKho is true)
                {
                    
                    INOUT = new Misa.Amis.in_outward
                    {
                        account_object_name = TenBenhNhan,
                        account_object_code = CustomerInfo.Mabn,
                        employee_name = CustomerInfo.Hotennv,
                        employee_code = CustomerInfo.Manv,
                        branch_id = branch_id,
                        refdate = CustomerInfo.Ngayct,
                        posted_date = CustomerInfo.Ngayct,
                        in_reforder = CustomerInfo.Ngayct,
                        refno_finance = CustomerInfo.Soct,
                        journal_memo = CustomerInfo.Lydo,
                        reftype = 2020,
                        contact_name = CustomerInfo.Hotenbn //Thêm tên BN vào
                    };
                }
                Misa.Amis.sa_invoice SA = null;
                int ChkIsIncludeInvoice = 1;
                int orgReftype = 3531;
                // Ngayct is parsed before the KemHoaDon test, so it must parse even when no
                // invoice is attached. A null or unparsable value throws. The zzz part appends the
                // UTC offset of the parsed value.
                string invoiceDate = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");
                // With KemHoaDon, the e-invoice block is attached and the sale goes out with
                // reftype 3531 and include_invoice 1. Without it, SA stays null, include_invoice
                // is 0, reftype is 3530 and inv_date is an empty string.
                if (KemHoaDon is true)
                {
                    // The invoice block takes its template, series and number from Khct_hddt,
                    // Quyen_hddt and Sobl_hddt. The voucher below repeats those three values at
                    // its own top level.
                    SA = new Misa.Amis.sa_invoice
                    {
                        branch_id = branch_id,
                        account_object_name = CustomerInfo.Hotenbn,
                        account_object_code = CustomerInfo.Mabn,
                        account_object_tax_code = "",
                        employee_name = CustomerInfo.Hotennv,
                        employee_code = CustomerInfo.Manv,
                        exchange_rate = decimal.One,
                        publish_status = 0,
                        inv_date = invoiceDate,
                        is_posted = true ,
                        include_invoice = 1,
                        payment_method = "TM/CK",
                        currency_id = "VND",
                        refno_finance = CustomerInfo.Soct,
                        invoice_status = 1,
                        reftype = 3560,
                        inv_template_no = CustomerInfo.Khct_hddt,
                        inv_series = CustomerInfo.Quyen_hddt,
                        inv_no = CustomerInfo.Sobl_hddt,
                    };
                }
                else
                {
                    ChkIsIncludeInvoice = 0;
                    orgReftype = 3530;
                    invoiceDate = "";
                }
                // Overrides any 1 set by the line-level waivers. A positive Miengiam always sends
                // discount_type 3.
                if (CustomerInfo.Miengiam > decimal.Zero)
                {
                    includeInvoice= 3;// vô khi có miễn giảm
                }
                // A single sale voucher holds all drug lines, CLS lines and the optional waiver
                // line. Its org_refid is derived from Soct, the same string the issue slip's
                // reference record points to as org_refer_refid.
                List<Misa.Amis.VoucherOut> VoucherOut = new List<Misa.Amis.VoucherOut>
                {
                    new Misa.Amis.VoucherOut
                    {
                        // posted_date, refdate and created_date use the short yyyy-MM-dd form.
                        // Only inv_date carries the full timestamp with offset, or an empty string
                        // when there is no invoice.
                        detail = DetailOutList,
                        in_outward = INOUT,//in_outward
                        sa_invoice = SA,
                        inv_date = invoiceDate,
                        inv_template_no = CustomerInfo.Khct_hddt,
                        inv_series = CustomerInfo.Quyen_hddt,
                        inv_no = CustomerInfo.Sobl_hddt,
                        voucher_type = 13,//voucher_type
                        org_refid = GuidConverter.StringToGuid(CustomerInfo.Soct),
                        org_refno = CustomerInfo.Soct,
                        org_reftype = orgReftype,//org_reftype
                        org_reftype_name = khoanhathuoc,
                        refno_finance = CustomerInfo.Soct,
                        branch_id = branch_id,
                        account_object_tax_code = "",
                        account_object_code = CustomerInfo.Mabn,
                        employee_name = CustomerInfo.Hotennv,
                        employee_code = CustomerInfo.Manv,
                        outward_exported_status = KemPhieuXuatKho.toInt16() ,
                        debt_status = 0, //Trang thái công nợ
                        invoiced_amount = Phaithu,
                        invoice_exported_status = 0, //Trang thái xuất kho
                        discount_rate_voucher = decimal.Zero,
                        posted_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                        refdate = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                        include_invoice = ChkIsIncludeInvoice, //0:Phiếu xuất kho,  1:Phiếu Xuất kho - Hóa đơn; 2: Hóa đơn kiêm phiếu XK;  3: Hóa đơn
                        is_invoice_exported = true,
                        is_paid = true,
                        is_sale_with_outward = KemPhieuXuatKho,//is_sale_with_outward
                        exchange_rate = decimal.One,
                        account_object_name = TenBenhNhan,
                        account_object_address = CustomerInfo.Diachibn,
                        payer = CustomerInfo.Hotenbn,
                        journal_memo = CustomerInfo.Lydo,
                        currency_id = "VND",
                        discount_type = includeInvoice,//0: ck theo item ; 2: Ck theo tổng đơn hàng, 3: chiết khấu sau thuê
                        paid_type = 0,  //0-Tiền mặt; 1-Chuyển khoản (Mặc định là 0)
                        publish_status = 0,
                        is_created_invoice = isCreatedInvoice,//1 Đã PH; 0: chưa PH
                        reftype = orgReftype,
                        created_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                        created_by = CustomerInfo.Hotennv,
                        modified_date = "",
                        modified_by = ""
                    },
                };
                // The separate stock-issue voucher is built only when dtThuoc has rows.
                if(PhieuXuatKhoRieng is true && dtThuoc != null && dtThuoc.Rows.Count>0)
                {
                    //PHIEU XUẤT KHO RIÊNG
                    List<Misa.Amis.DetailOutward> DetailOutwardList = new List<Misa.Amis.DetailOutward>();
                    // Builds a standalone stock-issue voucher for the drug rows only. CLS rows and
                    // the waiver line never appear in it.
                    Misa.Amis.DetailOutward inv_outward = null;
                    // The warehouse here follows the bhyt column, while the sale lines use
                    // khoaduoc. The same drug row can therefore name a different warehouse in the
                    // two vouchers.
                    for (int i = 0; i < dtThuoc.Rows.Count; i++)
                    {
                        // A bhyt value of "1" or "2" routes the line to warehouse 14. Other lines
                        // use warehouse 13.
                        if ((dtThuoc.Rows[i]["bhyt"]?.ToString()??"") == "2" || (dtThuoc.Rows[i]["bhyt"]?.ToString()??"")=="1")
                        {
                            stock_code = "14";
                            stock_name = "KHO DƯỢC";
                        }
                        else
                        {
                            stock_code = "13";
                            stock_name = "KHO NHÀ THUỐC";
                        }
                        // Issue lines use giaban and thanhtien as finance price and amount, and
                        // giavat × soluong as cost. sort_order here is zero-based, unlike the sale
                        // lines.
                        inv_outward = new Misa.Amis.DetailOutward
                        {
                            credit_account = "",
                            debit_account = "",
                            inventory_item_code = dtThuoc.Rows[i]["mahh"]?.ToString()??"",
                            inventory_item_name = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            description = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            inventory_item_type = 0,
                            main_convert_rate = 1,
                            main_quantity = dtThuoc.Rows[i]["soluong"].toDecimal(),
                            exchange_rate_operator = "*",
                            main_unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            quantity = dtThuoc.Rows[i]["soluong"].toDecimal(),
                            sort_order = i,
                            stock_code = stock_code,
                            stock_name = stock_name,
                            unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            main_unit_price_finance = dtThuoc.Rows[i]["giaban"].toDecimal(),
                            unit_price_finance = dtThuoc.Rows[i]["giaban"].toDecimal(),
                            amount_finance_oc = dtThuoc.Rows[i]["thanhtien"].toDecimal(),
                            amount_finance = dtThuoc.Rows[i]["thanhtien"].toDecimal(),
                            cost_unit_price_finance = dtThuoc.Rows[i]["giavat"].toDecimal(),
                            cost_amount_finance = dtThuoc.Rows[i]["giavat"].toDecimal() * dtThuoc.Rows[i]["soluong"].toDecimal()
                        };
                        DetailOutwardList.Add(inv_outward);
                    }
                    // The issue voucher's ids use "REF_" + Soct, so Soct 100 gives REF_100. This
                    // keeps them apart from the sale voucher's id, which is derived from Soct
                    // alone, while refno still shows the plain Soct.
                    List<Misa.Amis.VoucherOutward> Voucheroutward = new List<Misa.Amis.VoucherOutward>
                    {
                        new Misa.Amis.VoucherOutward
                        {
                            detail = DetailOutwardList,
                            voucher_type = 8,
                            org_refid = GuidConverter.StringToGuid("REF_"+CustomerInfo.Soct),
                            org_refno = "REF_"+CustomerInfo.Soct,
                            org_reftype_name = "Phiếu xuất kho BHYT",
                            refno = CustomerInfo.Soct,
                            refdate = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                            posted_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                            in_reforder = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"), //Chỉ dùng để sắp xếp. Không lưu DB. Khuyến khích không truyền theo data.
                            is_posted_finance = true, //True: Hạch toán kế toán ; False: Không hạch toán kế toán
                            exchange_rate = decimal.One,
                            account_object_code = CustomerInfo.Mabn,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_address = CustomerInfo.Diachibn,
                            contact_name = CustomerInfo.Hotenbn, //Thêm tên BN vào
                            journal_memo = CustomerInfo.Lydo,
                            currency_id = "VND", //Dạng chuổi trong Db là 'VND' mà nhé, ko phải dạng số
                            reftype_name = "Phiếu xuất kho BHYT",
                            reftype = 2020,
                            created_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                            created_by = CustomerInfo.Hotennv,
                            modified_date = "",
                            modified_by = ""
                        },
                    };
                    // org_refer_reftype takes orgReftype, so the link follows the 3531 or 3530
                    // choice made from KemHoaDon above.
                    List<Misa.Amis.reference> reference = new List<Misa.Amis.reference>
                    {
                        new Misa.Amis.reference
                        {
                            // This links the issue slip (2020) to the sale document (3531 or 3530)
                            // through Soct. It is posted before the sale voucher itself.
                            org_refid = GuidConverter.StringToGuid("REF_"+CustomerInfo.Soct),
                            org_refno = "REF_"+CustomerInfo.Soct,
                            org_reftype = 2020,
                            org_refer_refid = GuidConverter.StringToGuid(CustomerInfo.Soct),
                            org_refer_refno = CustomerInfo.Soct,
                            org_refer_reftype = orgReftype
                        }
                    };
                    // The reply stays in a local and does not feed the returned result. An
                    // exception thrown here ends the method before the account objects and the
                    // sale voucher are sent.
                    string votn = VoucherOutwardSync(Voucheroutward, reference);
                }
                //Thêm mới danh mục đối tượng (Vendor)
                string voan = AccountObjectSync(Account_object_list).ToUpper();
                // The AccountObjectSync call just above runs before the voucher post, and its
                // reply does not gate that post. The voucher's own Dictionary array is sent empty.
                List<object> Dictionary = new List<object>();
                RootOut dataOut = new RootOut
                {
                    app_id = app_id,
                    org_company_code = org_company_code,
                    Voucher = VoucherOut,
                    Dictionary = Dictionary
                };
                // The same object is serialized here for storage and serialized again inside
                // ExecuteSync for sending, so the stored text matches the body that was posted.
                string danhmuc = JsonConvert.SerializeObject(dataOut).ToString();
                result = ExecuteSync("apir/sync/actopen/save", dataOut);
                // Runs after the voucher post returns, whatever text the post gave. An exception
                // in ExecuteSync skips it. DateTime.Parse on Ngayct succeeded earlier, so it
                // parses here too.
                int Mysql = MisaAdapter.InsertMisaData(CustomerInfo.Mabn,
                    CustomerInfo.Makb,
                    CustomerInfo.Maba,
                    CustomerInfo.Soct, 
                    khoanhathuoc, 
                    TenBenhNhan, 
                    CustomerInfo.Lydo, 
                    CustomerInfo.Tien_ct,
                    CustomerInfo.Thangkt,
                    CustomerInfo.Namkt,
                    DateTime.Parse(CustomerInfo.Ngayct),
                    danhmuc
                );
                // Returns only the sale voucher's reply. TRUE-like text means the server accepted
                // it, and any other text is the server's error message.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hàm tạo 3 sub có phiếu xuất kho, hoa don và hàng hóa
        /// </summary>
        /// <param name="Phieuthu"></param>
        /// <param name="KemPhieuXuatKho">CheckOut.KemPhieuxuatKho</param>
        /// <param name="PhieuXuatKhoRieng">CheckOut.PhieuXuatKhoRieng</param>
        /// <param name="dtThuoc"></param>
        /// <returns></returns>
        public string VoucherOutLess2025Sync(bool Phieuthu, bool KemPhieuXuatKho, bool PhieuXuatKhoRieng, bool GuiPhieuBanHangBHYT, CustomerInvoiceInfo CustomerInfo, DataTable dtThuoc, DataTable dtCLS)
        {
            try
            {
                // Follows VoucherOutSync step by step with these differences. Phieuthu takes
                // KemHoaDon's place in the amount rules and the reftype choice. No sa_invoice or
                // invoice-number fields are sent. The separate issue slip goes out with an empty
                // reference list.
                string result = "";
                string TenBenhNhan = "Bảo Hiểm Xã Hội tỉnh Bà Rịa - Vũng Tàu";
                decimal dongia = 0;
                decimal soluongsau = 0;
                decimal thanhtien = 0;
                decimal Phaithu = 0;
                // Declared once and reassigned for every CLS row. Each line sends its own row's
                // values.
                decimal clsMiengiam;
                decimal ptMG;
                int includeInvoice = 0;
                int isCreatedInvoice = 1;
                string khoanhathuoc = "PHIẾU THU";
                // A null Sobl keeps the default name here and still counts as PHIẾU THU below,
                // because that second test compares with "" only.
                if (!string.IsNullOrEmpty(CustomerInfo.Sobl) && GuiPhieuBanHangBHYT==false)
                {
                    TenBenhNhan = CustomerInfo.Hotenbn;
                }
                if (CustomerInfo.Sobl == "" | GuiPhieuBanHangBHYT is true)
                {
                    khoanhathuoc = "PHIẾU GHI NỢ";
                    isCreatedInvoice = 0;
                }
                //Tạo account object
                List<Misa.Amis.Account_object> Account_object_list = new List<Misa.Amis.Account_object>();
                Misa.Amis.Account_object Account_object;
                // The employee entry is added only for a non-empty Manv. The customer entry after
                // it is always added.
                if (CustomerInfo.Manv != "")
                {
                    Misa.Amis.Account_object Account_object1 = new Misa.Amis.Account_object
                    {
                        dictionary_type = 1,    //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                        account_object_type = 1,    //1 Cá nhân; 0 Tổ chức (Mặc định là 0)
                        is_vendor = false,
                        is_customer = false,
                        is_employee = true,
                        organization_unit_id = GuidConverter.StringToGuid(CustomerInfo.Manv),
                        account_object_id = GuidConverter.StringToGuid(CustomerInfo.Manv),
                        account_object_code = CustomerInfo.Manv,
                        account_object_name = CustomerInfo.Hotennv,
                        branch_id = branch_id,
                        inactive = false
                    };
                    Account_object_list.Add(Account_object1);
                }
                Account_object = new Misa.Amis.Account_object
                {
                    dictionary_type = 1,    //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                    account_object_type = 1,    //1 Cá nhân; 0 Tổ chức (Mặc định là 0)
                    is_vendor = false,
                    is_customer = true,
                    is_employee = false,
                    organization_unit_id = "",
                    account_object_id = GuidConverter.StringToGuid(CustomerInfo.Mabn),
                    account_object_code = CustomerInfo.Mabn,
                    account_object_name = TenBenhNhan,
                    branch_id = branch_id,
                    inactive = false
                };
                Account_object_list.Add(Account_object);
                //Stock
                List< Misa.Amis.DetailOut > DetailOutList = new List<Misa.Amis.DetailOut>();
                string stock_code = "13";
                string stock_name = "KHO NHÀ THUỐC";
                //Tạo bảng hàng hóa và danh mục hàng hóa
                if (dtThuoc != null && dtThuoc.Rows.Count > 0)
                {
                    // Unit and drug-item registration happens before the lines are built. Its
                    // replies are not checked.
                    ListInventorySync(dtThuoc, 0);
                    for (int i = 0; i < dtThuoc.Rows.Count; i++)
                    {
                        if ((dtThuoc.Rows[i]["khoaduoc"]?.ToString()??"") == "1")
                        {
                            stock_code = "14";
                            stock_name = "KHO DƯỢC";
                        }
                        else
                        {
                            stock_code = "13";
                            stock_name = "KHO NHÀ THUỐC";
                        }
                        // Example with thanhtien 300,000 and Ptthu 30: with neither flag the
                        // amount is 210,000; with Phieuthu alone it is 90,000; otherwise it is
                        // 300,000, with unit price and quantity taken from giaban and soluong.
                        if (Phieuthu is false && KemPhieuXuatKho is false)
                        {
                            thanhtien = dtThuoc.Rows[i]["thanhtien"].toDecimal() * (100 - CustomerInfo.Ptthu.toDecimal()) / 100;
                        }
                        else if (Phieuthu is true && KemPhieuXuatKho is false && CustomerInfo.Ptthu.toDecimal() > 0)
                        {
                            thanhtien = dtThuoc.Rows[i]["thanhtien"].toDecimal() * (CustomerInfo.Ptthu.toDecimal() / 100);
                        }
                        else
                        {
                            dongia = dtThuoc.Rows[i]["giaban"].toDecimal();
                            soluongsau = dtThuoc.Rows[i]["soluong"].toDecimal();
                            thanhtien = dtThuoc.Rows[i]["thanhtien"].toDecimal();
                        }
                        Misa.Amis.DetailOut inv;
                        inv = new Misa.Amis.DetailOut
                        {
                            inventory_item_code = dtThuoc.Rows[i]["mahh"]?.ToString()??"",
                            inventory_item_name = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            inventory_item_type = 0,    //0 Thuốc, 1 Dịch vụ, 2 Chi phí, 3 Vật tư, 4 Vật tư y tế
                            unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            unit_price = dongia,
                            cost_unit_price_finance = dtThuoc.Rows[i]["giavat"].toDecimal(),
                            cost_amount_finance = dtThuoc.Rows[i]["giavat"].toDecimal() * dtThuoc.Rows[i]["soluong"].toDecimal(),
                            quantity = soluongsau,
                            main_unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            main_unit_price = dongia,
                            main_quantity = soluongsau,
                            main_convert_rate = decimal.One,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_code = CustomerInfo.Mabn,
                            stock_name = stock_name,
                            stock_code = stock_code,
                            sort_order = i + 1,
                            amount_oc = thanhtien,
                            amount = thanhtien,
                            discount_rate = decimal.Zero,
                            discount_amount_oc = decimal.Zero,
                            discount_amount = decimal.Zero,
                            vat_rate = -1,
                            vat_amount_oc = decimal.Zero,
                            vat_amount = decimal.Zero,
                            description = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            debit_account = "",
                            credit_account = "",
                            discount_account = "",
                            vat_account = "",
                            exchange_rate_operator = "*",
                            vat_description = "",
                            cost_account = "",
                            stock_account = "",
                            inventory_resale_type_id = 0
                        };
                        DetailOutList.Add(inv);
                    }
                }
                if (dtCLS != null && dtCLS.Rows.Count > 0)
                {
                    // Registers CLS items on a copy, so the macls and tencls columns read below
                    // are still present in dtCLS.
                    ListInventorySync(dtCLS, 2);
                    for (int i = 0; i < dtCLS.Rows.Count; i++)
                    {
                        if (Phieuthu is false && KemPhieuXuatKho is false)
                        {
                            thanhtien = dtCLS.Rows[i]["thanhtien"].toDecimal() * (100 - CustomerInfo.Ptthu.toDecimal()) / 100;
                        }
                        else if (Phieuthu is true && KemPhieuXuatKho is false && CustomerInfo.Ptthu.toDecimal() > 0)
                        {
                            thanhtien = dtCLS.Rows[i]["thanhtien"].toDecimal() * (CustomerInfo.Ptthu.toDecimal() / 100);//còn Chiết khấu cuối hóa đơn hay phiếu thu
                        }
                        else
                        {
                            // In the full-price branch, CLS unit prices come from dongia. In the
                            // other two branches unit price and quantity stay 0 for every line.
                            dongia = dtCLS.Rows[i]["dongia"].toDecimal();
                            soluongsau = dtCLS.Rows[i]["soluong"].toDecimal();
                            thanhtien = dtCLS.Rows[i]["thanhtien"].toDecimal();
                        }
                        clsMiengiam = dtCLS.Rows[i]["thanhtienmg"].toDecimal();
                        ptMG = dtCLS.Rows[i]["ptmiengiam"].toDecimal();
                        // Any positive waiver on a line sets discount_type 1, unless Miengiam
                        // later raises it to 3.
                        if (clsMiengiam > 0 || ptMG > 0)
                            includeInvoice = 1;
                        Misa.Amis.DetailOut inv;
                        inv = new Misa.Amis.DetailOut
                        {
                            inventory_item_code = "CLS" + dtCLS.Rows[i]["macls"]?.ToString(),
                            inventory_item_name = dtCLS.Rows[i]["tencls"]?.ToString()??"",
                            inventory_item_type = 2,    //0 Thuốc, 1 Dịch vụ, 2 Chi phí, 3 Vật tư, 4 Vật tư y tế
                            unit_name = dtCLS.Rows[i]["dvt"]?.ToString()??"",
                            unit_price = dongia,
                            cost_unit_price_finance = decimal.Zero,
                            cost_amount_finance = decimal.Zero,
                            quantity = soluongsau,
                            main_unit_name = dtCLS.Rows[i]["dvt"]?.ToString()??"",
                            main_unit_price = dongia,
                            main_quantity = soluongsau,
                            main_convert_rate = decimal.One,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_code = CustomerInfo.Mabn,
                            stock_name = "",
                            stock_code = "",
                            sort_order = i + 1,
                            amount_oc = thanhtien,
                            amount = thanhtien,
                            discount_rate = ptMG,
                            discount_amount_oc = clsMiengiam,
                            discount_amount = clsMiengiam,
                            vat_rate = -1,
                            vat_amount_oc = decimal.Zero,
                            vat_amount = decimal.Zero,
                            description = dtCLS.Rows[i]["tencls"]?.ToString()??"",
                            debit_account = "",
                            credit_account = "",
                            discount_account = "",
                            vat_account = "",
                            exchange_rate_operator = "*",
                            vat_description = "",
                            cost_account = "",
                            stock_account = "",
                            inventory_resale_type_id = 0
                        };
                        DetailOutList.Add(inv);
                    }
                    // As in VoucherOutSync, the CLSMG waiver line exists only when dtCLS has rows.
                    // It carries the waiver only as its discount amount.
                    if (CustomerInfo.Miengiam > decimal.Zero)
                    {
                        //Đưa miễn giảm vào chi phí khác
                        Misa.Amis.DetailOut inv;
                        List<Misa.Amis.Inventory_item> inventory_item_list = new List<Misa.Amis.Inventory_item>();
                        inv = new Misa.Amis.DetailOut
                        {
                            inventory_item_code = "CLSMG",
                            inventory_item_name = "Miễn giảm",
                            inventory_item_type = 2,    //0 Thuốc, 1 Dịch vụ, 2 Chi phí, 3 Vật tư, 4 Vật tư y tế
                            unit_name = "Lần",
                            unit_price = decimal.Zero,
                            cost_unit_price_finance = decimal.Zero,
                            cost_amount_finance = decimal.Zero,
                            quantity = decimal.One,
                            main_unit_name = "Lần",
                            main_unit_price = decimal.Zero,
                            main_quantity = decimal.Zero,
                            main_convert_rate = decimal.One,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_code = CustomerInfo.Mabn,
                            stock_name = "",
                            stock_code = "",
                            sort_order = dtCLS.Rows.Count + 1,
                            amount_oc = decimal.Zero,
                            amount = decimal.Zero,
                            discount_rate = decimal.Zero,
                            discount_amount_oc = CustomerInfo.Miengiam,
                            discount_amount = CustomerInfo.Miengiam,
                            vat_rate = -1,
                            vat_amount_oc = decimal.Zero,
                            vat_amount = decimal.Zero,
                            description = "Miễn giảm",
                            debit_account = "",
                            credit_account = "",
                            discount_account = "",
                            vat_account = "",
                            exchange_rate_operator = "*",
                            vat_description = "",
                            cost_account = "",
                            stock_account = "",
                            inventory_resale_type_id = 0
                        };
                        DetailOutList.Add(inv);

                        Misa.Amis.Inventory_item Inventory_item;
                        Inventory_item = new Misa.Amis.Inventory_item()
                        {
                            dictionary_type = 3,   //1 Danh mục khách hàng, 2 Danh mục nhà cung cấp, 3 Danh mục hàng hóa, 5 Danh mục kho, 6 Danh mục đơn vị tính
                            inventory_item_id = GuidConverter.StringToGuid("CLSMG"),
                            inventory_item_name = "Miễn giảm",
                            inventory_item_code = "CLSMG",
                            inventory_item_type = 2,        //0-Thuốc, 1-Dịch vụ, 2-Chi phí, 3-Vật tư (Mặc định là 0) Thuốc là 0 còn vật tư y tế là 4
                            unit_name = "Lần",
                            inactive = false,
                            branch_id = branch_id,
                        };
                        inventory_item_list.Add(Inventory_item);
                        // Registers the CLSMG catalogue entry before the sale voucher that uses it
                        // is posted.
                        InventorySync(inventory_item_list);
                    }
                }
                Misa.Amis.in_outward INOUT = null;
                // in_outward is filled only when KemPhieuXuatKho is true. Otherwise it stays null.
                if (KemPhieuXuatKho is true)
                {
                    INOUT = new Misa.Amis.in_outward
                    {
                        account_object_name = TenBenhNhan,
                        account_object_code = CustomerInfo.Mabn,
                        employee_name = CustomerInfo.Hotennv,
                        employee_code = CustomerInfo.Manv,
                        branch_id = branch_id,
                        refdate = CustomerInfo.Ngayct,
                        posted_date = CustomerInfo.Ngayct,
                        in_reforder = CustomerInfo.Ngayct,
                        refno_finance = CustomerInfo.Soct,
                        journal_memo = CustomerInfo.Lydo,
                        reftype = 2020,
                        contact_name = CustomerInfo.Hotenbn //Thêm tên BN vào
                    };
                }
                // SA is never assigned in this method, so the voucher always goes out with
                // sa_invoice null.
                Misa.Amis.sa_invoice SA = null;
                int ChkIsIncludeInvoice = 1;
                int orgReftype = 3531;
                // Phieuthu alone chooses between 3531 and 3530. Both org_reftype and reftype on
                // the voucher take the chosen value.
                if (Phieuthu is false)
                {
                    orgReftype = 3530;
                }
                // A positive Miengiam forces discount_type 3, overriding a 1 set by the line
                // waivers.
                if (CustomerInfo.Miengiam > decimal.Zero)
                {
                    includeInvoice= 3;
                }
                // Unlike VoucherOutSync, inv_date, the invoice template, series and number, and
                // include_invoice are not set on this voucher.
                List<Misa.Amis.VoucherOut> VoucherOut = new List<Misa.Amis.VoucherOut>
                {
                    new Misa.Amis.VoucherOut
                    {
                        detail = DetailOutList,
                        in_outward = INOUT,//in_outward
                        sa_invoice = SA,
                        voucher_type = 13,//voucher_type
                        org_refid = GuidConverter.StringToGuid(CustomerInfo.Soct),
                        org_refno = CustomerInfo.Soct,
                        org_reftype = orgReftype,//org_reftype
                        org_reftype_name = khoanhathuoc,
                        refno_finance = CustomerInfo.Soct,
                        branch_id = branch_id,
                        account_object_tax_code = "",
                        account_object_code = CustomerInfo.Mabn,
                        employee_name = CustomerInfo.Hotennv,
                        employee_code = CustomerInfo.Manv,
                        outward_exported_status = KemPhieuXuatKho.toInt16() ,
                        debt_status = 0, //Trang thái công nợ
                        invoiced_amount = Phaithu,
                        invoice_exported_status = 0, //Trang thái xuất kho
                        discount_rate_voucher = decimal.Zero,
                        posted_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                        refdate = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                        is_invoice_exported = true,
                        is_paid = true,
                        is_sale_with_outward = KemPhieuXuatKho,//is_sale_with_outward
                        exchange_rate = decimal.One,
                        account_object_name = TenBenhNhan,
                        account_object_address = CustomerInfo.Diachibn,
                        payer = CustomerInfo.Hotenbn,
                        journal_memo = CustomerInfo.Lydo,
                        currency_id = "VND",
                        discount_type = includeInvoice,//0: ck theo item ; 2: Ck theo tổng đơn hàng, 3: chiết khấu sau thuê
                        paid_type = 0,  //0-Tiền mặt; 1-Chuyển khoản (Mặc định là 0)
                        publish_status = 0,
                        is_created_invoice = isCreatedInvoice,//1 Đã PH; 0: chưa PH
                        reftype = orgReftype,
                        created_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                        created_by = CustomerInfo.Hotennv,
                        modified_date = "",
                        modified_by = ""
                    },
                };
                // The separate issue slip is built only for a non-empty drug table, with the same
                // line rules as in VoucherOutSync.
                if(PhieuXuatKhoRieng is true && dtThuoc != null && dtThuoc.Rows.Count>0)
                {
                    //PHIEU XUẤT KHO RIÊNG
                    List<Misa.Amis.DetailOutward> DetailOutwardList = new List<Misa.Amis.DetailOutward>();
                    Misa.Amis.DetailOutward inv_outward = null;
                    for (int i = 0; i < dtThuoc.Rows.Count; i++)
                    {
                        // Warehouse 14 for bhyt values "1" or "2", and 13 otherwise. The
                        // stock_code and stock_name variables are shared with the sale-line loop
                        // above.
                        if ((dtThuoc.Rows[i]["bhyt"]?.ToString()??"") == "2" || (dtThuoc.Rows[i]["bhyt"]?.ToString()??"")=="1")
                        {
                            stock_code = "14";
                            stock_name = "KHO DƯỢC";
                        }
                        else
                        {
                            stock_code = "13";
                            stock_name = "KHO NHÀ THUỐC";
                        }
                        // sort_order is zero-based here, and cost is giavat × soluong. For
                        // example, 2,000 × 15 gives 30,000.
                        inv_outward = new Misa.Amis.DetailOutward
                        {
                            credit_account = "",
                            debit_account = "",
                            inventory_item_code = dtThuoc.Rows[i]["mahh"]?.ToString()??"",
                            inventory_item_name = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            description = dtThuoc.Rows[i]["tenhh"]?.ToString()??"",
                            inventory_item_type = 0,
                            main_convert_rate = 1,
                            main_quantity = dtThuoc.Rows[i]["soluong"].toDecimal(),
                            exchange_rate_operator = "*",
                            main_unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            quantity = dtThuoc.Rows[i]["soluong"].toDecimal(),
                            sort_order = i,
                            stock_code = stock_code,
                            stock_name = stock_name,
                            unit_name = dtThuoc.Rows[i]["dvt"]?.ToString()??"",
                            main_unit_price_finance = dtThuoc.Rows[i]["giaban"].toDecimal(),
                            unit_price_finance = dtThuoc.Rows[i]["giaban"].toDecimal(),
                            amount_finance_oc = dtThuoc.Rows[i]["thanhtien"].toDecimal(),
                            amount_finance = dtThuoc.Rows[i]["thanhtien"].toDecimal(),
                            cost_unit_price_finance = dtThuoc.Rows[i]["giavat"].toDecimal(),
                            cost_amount_finance = dtThuoc.Rows[i]["giavat"].toDecimal() * dtThuoc.Rows[i]["soluong"].toDecimal()
                        };
                        DetailOutwardList.Add(inv_outward);
                    }
                    // The issue voucher's ids use "REF_" + Soct, separate from the sale voucher's
                    // Soct-based id.
                    List<Misa.Amis.VoucherOutward> Voucheroutward = new List<Misa.Amis.VoucherOutward>
                    {
                        new Misa.Amis.VoucherOutward
                        {
                            detail = DetailOutwardList,
                            voucher_type = 8,
                            org_refid = GuidConverter.StringToGuid("REF_"+CustomerInfo.Soct),
                            org_refno = "REF_"+CustomerInfo.Soct,
                            org_reftype_name = "Phiếu xuất kho BHYT",
                            refno = CustomerInfo.Soct,
                            refdate = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                            posted_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                            in_reforder = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"), //Chỉ dùng để sắp xếp. Không lưu DB. Khuyến khích không truyền theo data.
                            is_posted_finance = true, //True: Hạch toán kế toán ; False: Không hạch toán kế toán
                            exchange_rate = decimal.One,
                            account_object_code = CustomerInfo.Mabn,
                            account_object_name = CustomerInfo.Hotenbn,
                            account_object_address = CustomerInfo.Diachibn,
                            contact_name = CustomerInfo.Hotenbn, //Thêm tên BN vào
                            journal_memo = CustomerInfo.Lydo,
                            currency_id = "VND", //Dạng chuổi trong Db là 'VND' mà nhé, ko phải dạng số
                            reftype_name = "Phiếu xuất kho BHYT",
                            reftype = 2020,
                            created_date = DateTime.Parse(CustomerInfo.Ngayct).ToString("yyyy-MM-dd"),
                            created_by = CustomerInfo.Hotennv,
                            modified_date = "",
                            modified_by = ""
                        },
                    };
                    // An empty reference list is sent, so the issue slip carries no link record to
                    // the sale voucher.
                    List<Misa.Amis.reference> reference = new List<Misa.Amis.reference>();
                    // The reply stays local. An exception here stops the method before the account
                    // objects and the sale voucher are posted.
                    string votn = VoucherOutwardSync(Voucheroutward, reference);
                }
                //Thêm mới danh mục đối tượng (Vendor)
                string voan = AccountObjectSync(Account_object_list).ToUpper();
                // Account objects were sent just above, before the voucher. The voucher's
                // Dictionary array is empty.
                List<object> Dictionary = new List<object>();
                RootOut dataOut = new RootOut
                {
                    app_id = app_id,
                    org_company_code = org_company_code,
                    Voucher = VoucherOut,
                    Dictionary = Dictionary
                };
                // Serialized once for storage. ExecuteSync serializes the same object again for
                // the request body.
                string danhmuc = JsonConvert.SerializeObject(dataOut).ToString();
                // The sale voucher goes to the save endpoint. Its reply becomes the method's
                // result.
                result = ExecuteSync("apir/sync/actopen/save", dataOut);
                // Stores the payload after the post regardless of the reply text. An exception in
                // the post skips this step.
                int Mysql = MisaAdapter.InsertMisaData(
                    CustomerInfo.Mabn,
                    CustomerInfo.Makb,
                    CustomerInfo.Maba,
                    CustomerInfo.Soct, 
                    khoanhathuoc, 
                    TenBenhNhan,
                    CustomerInfo.Lydo, 
                    CustomerInfo.Tien_ct,
                    CustomerInfo.Thangkt,
                    CustomerInfo.Namkt,
                    DateTime.Parse(CustomerInfo.Ngayct),
                    danhmuc
                );
                // Returns only the sale voucher's reply. Catalogue and issue-slip replies are not
                // part of it.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
