/*
 * Defines the request and response shapes for an invoice web API: a line-item base and an
 * invoice-header base carrying data-annotation rules, create and update requests built on them,
 * and the result, login and token types the calling code sends and parses. The attributes take
 * effect only when a validator checks the object; assigning a property enforces nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal
{
    /// <summary>
    /// One invoice line: product, unit, quantity, price and the discount, VAT and payment amounts
    /// for it. MaxLength counts characters, so a 51-character ProductId fails while null passes.
    /// </summary>
    public class BaseInvoiceDetailViewModel
    {
        [Range(double.MinValue, double.MaxValue, ErrorMessage = "Chiết khấu phải lớn hơn hoặc bằng 0")]
        public decimal DiscountAmount { get; set; }

        [Range(double.MinValue, double.MaxValue, ErrorMessage = "% Chiết khấu phải lớn hơn hoặc bằng 0")]
        public decimal DiscountPercent { get; set; }

        [Range(double.MinValue, double.MaxValue, ErrorMessage = "Tổng tiền sau thuế phải lớn hơn hoặc bằng 0")]
        public decimal PaymentAmount { get; set; }

        [MaxLength(50, ErrorMessage = "Tối đa 50 ký tự")]
        public string ProductId { get; set; }

        [MaxLength(500, ErrorMessage = "Tối đa 500 ký tự")]
        public string ProductName { get; set; }

        [MaxLength(50, ErrorMessage = "Tối đa 50 ký tự")]
        public string UnitName { get; set; }
        [Range(double.MinValue, double.MaxValue, ErrorMessage = "Đơn giá phải lớn hơn hoặc bằng 0")]
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// Quantity is a double while every money field on the line is a decimal, so fractional
        /// quantities such as 1.5 are allowed.
        /// </summary>
        [Range(double.MinValue, double.MaxValue, ErrorMessage = "Số lượng phải lớn hơn hoặc bằng 0")]
        public double Quantity { get; set; }
        [Range(double.MinValue, double.MaxValue, ErrorMessage = "Tong tien truoc thue phải lớn hơn hoặc bằng 0")]
        public decimal Amount { get; set; }
        public int VatPercent { get; set; }
        [Range(double.MinValue, double.MaxValue, ErrorMessage = "VAT phải lớn hơn hoặc bằng 0")]
        public decimal VatAmount { get; set; }

        [MaxLength(2000, ErrorMessage = "Nội dung tối đa 2000 ký tự")]
        public string Note { get; set; }
    }

    /// <summary>
    /// Header fields shared by the create and update requests: dates, template and serial, totals,
    /// currency, payment and buyer details.
    /// </summary>
    public class BaseInvoiceViewModel
    {
        [DataType(DataType.DateTime)]
        public DateTime InvoiceDate { get; set; }
        [MaxLength(250, ErrorMessage = "Tối đa 250 ký tự")]
        public string Note { get; set; }

        [Required(ErrorMessage = "Mẫu số không được để trống")]
        public string TemplateNo { get; set; }

        /// <summary>
        /// RegularExpressionAttribute requires the whole value to match: two capitals or digits, a
        /// slash, two digits and a trailing E, so "AB/21E" passes while "AB/21" or "ab/21E" fails.
        /// Null or empty passes this check, which is why Required sits above it.
        /// </summary>
        [Required(ErrorMessage = "Ký hiệu không được để trống")]
        [RegularExpression(@"[A-Z0-9]{2}\/[0-9]{2}[E]{1}", ErrorMessage = "Ký hiệu không bao gồm các ký tự O, J, Z, W và phần số gồm 2 chữ số")]
        public string SerialNo { get; set; }

        /// <summary>
        /// A MinimumLength equal to the maximum means exactly six characters: a five-character code
        /// is rejected just like a seven-character one.
        /// </summary>
        [Required(ErrorMessage = "Mã loại hóa đơn không được để trống")]
        [StringLength(6, MinimumLength = 6, ErrorMessage = "Mã loại hóa đơn phải nhập 6 ký tự, ví dụ: 01GTKT")]
        public string InvoiceTypeCode { get; set; }


        /// <summary>
        /// The range starts at 0 inclusive, so a total of 0 is accepted and only negative values
        /// fail.
        /// </summary>
        [Range(0, double.MaxValue, ErrorMessage = "Tổng tiền trước thuế phải lớn hơn 0")]
        public decimal TotalAmount { get; set; }


        [Range(0, double.MaxValue, ErrorMessage = "Tiền thuế phải lớn hơn hoặc bằng 0")]
        public decimal TotalVatAmount { get; set; }
        [MaxLength(5, ErrorMessage = "Tối đa 5 ký tự")]
        public string FromCurrency { get; set; }
        [MaxLength(5, ErrorMessage = "Tối đa 5 ký tự")]
        public string ToCurrency { get; set; }

        [Range(0, double.MaxValue, ErrorMessage = "Tiền thanh toán phải lớn hơn hoặc bằng 0")]
        public double ExchangeRate { get; set; }

        [Required(ErrorMessage = "Phương thức thanh toán không được để trống")]
        [MaxLength(100, ErrorMessage = "Tối đa 100 ký tự")]
        public string PaymentMethod { get; set; }

        /// <summary>
        /// Nullable, so an invoice can be sent without a payment date; DataType is a display hint
        /// and rejects nothing.
        /// </summary>
        [DataType(DataType.Date)]
        public DateTime? PaymentDate { get; set; }

        [Required(ErrorMessage = "Số tiền thanh toán bằng chữ không được để trống!")]
        [MaxLength(1000, ErrorMessage = "Tối đa 1000 ký tự")]
        public string PaymentAmountWords { get; set; }

        /// <summary>
        /// A non-nullable decimal always has a value (0 when not set), so Required never rejects it
        /// and only the Range check can, for example on -1.
        /// </summary>
        [Required(ErrorMessage = "Số tiền thanh toán bằng số không được để trống!")]
        [Range(0, double.MaxValue, ErrorMessage = "Tiền thanh toán phải lớn hơn hoặc bằng 0")]
        public decimal TotalPaymentAmount { get; set; }

        [Range(0, double.MaxValue, ErrorMessage = "Tổng tiền chiết khấu phải lớn hơn hoặc bằng 0")]
        public decimal TotalDiscountAmount { get; set; }
        /// <summary>
        /// Both ids are nullable and carry no attributes; the buyer contact fields that follow have
        /// no validation either.
        /// </summary>
        public Guid? IdBuyer { get; set; }
        public int? IdGroupCustomer { get; set; }

        /// <summary>
        /// This character class accepts letters, digits, '-' and '_'.
        /// </summary>
        [MaxLength(50, ErrorMessage = "Tối đa 50 ký tự")]
        [RegularExpression("^[a-zA-Z0-9_-]+$", ErrorMessage = "Mã khách hàng viết không dấu, không chứa các ký tự đặc biệt")]
        public string BuyerCode { get; set; }
        public string BuyerEmail { get; set; }
        public string BuyerFullName { get; set; }
        public string BuyerLegalName { get; set; }
        public string BuyerTaxCode { get; set; }
        public string BuyerAddressLine { get; set; }
        public string BuyerPostalCode { get; set; }
        public string BuyerDistrictName { get; set; }
        public string BuyerCityName { get; set; }
        public string BuyerCountryCode { get; set; }
        public string BuyerPhoneNumber { get; set; }
        public string BuyerFaxNumber { get; set; }
        public string BuyerBankName { get; set; }
        public string BuyerBankAccount { get; set; }
    }

    /// <summary>
    /// Create request: the shared header plus ERP-side identifiers for the invoice, its creator and
    /// buyer, the detail lines and extra field values. CallExample.Create serializes it as the POST
    /// body.
    /// </summary>
    public class CreateInvoiceApiViewModel : BaseInvoiceViewModel
    {

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default; StringLength here
        /// sets only a 50-character upper bound.
        /// </summary>
        [Required(ErrorMessage = "Id bản ghi hóa đơn không được để trống, VNIs sẽ dùng field này làm key, nếu đã tồn tại hóa đơn với Id bản ghi này VNIs sẽ không tạo hóa đơn mà trả về số hóa đơn luôn")]
        [StringLength(50, ErrorMessage = "Id bản ghi hóa đơn chỉ được nhập tối đa 50 ký tự")]
        public string IdErp { get; set; }

        [Required(ErrorMessage = "Tài khoản người tạo hóa đơn không được để trống")]
        [StringLength(250, ErrorMessage = "Người tạo hóa đơn chỉ được nhập tối đa 250 ký tự")]
        public string UserNameCreatorErp { get; set; }

        [Required(ErrorMessage = "Id người mua không được để trống")]
        [StringLength(50, ErrorMessage = "Id người mua chỉ được nhập tối đa 50 ký tự")]
        public string IdBuyerErp { get; set; }

        [StringLength(50, ErrorMessage = "Mã người mua chỉ được nhập tối đa 50 ký tự")]
        public string BuyerGroupCode { get; set; }

        [StringLength(200, ErrorMessage = "Mã người mua chỉ được nhập tối đa 200 ký tự")]
        public string BuyerGroupName { get; set; }

        /// <summary>
        /// The list properties carry no attributes, so annotations on this class do not reject a
        /// null or empty list.
        /// </summary>
        public List<CreateInvoiceDetailApiViewModel> InvoiceDetails { get; set; }

        public List<InvoiceExtraDetailViewModel> InvoiceExtraDetails { get; set; }
    }
    /// <summary>
    /// A line for create and update requests: the base line plus mandatory product and unit
    /// identifiers, each at most 50 characters.
    /// </summary>
    public class CreateInvoiceDetailApiViewModel : BaseInvoiceDetailViewModel
    {
        [Required(ErrorMessage = "Id sản phẩm không được để trống, Id phải là duy nhất")]
        [MaxLength(50, ErrorMessage = "Id sản phẩm không được nhập quá 50 ký tự")]
        public string IdProduct { get; set; }
        [Required(ErrorMessage = "Id đơn vị tính không được để trống, Id phải là duy nhất")]
        [MaxLength(50, ErrorMessage = "Id đơn vị tính không được nhập quá 50 ký tự")]
        public string IdUnit { get; set; }
    }

    /// <summary>
    /// Invoice summary returned in ResultApiViewModel.Data, pairing the service's Guid with the
    /// caller's IdErp, the assigned number and status strings.
    /// </summary>
    public class InvoiceApiViewModel
    {
        public Guid Id { get; set; }
        public string IdErp { get; set; }
        public Guid? IdTransaction { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceStatus { get; set; }
        public string SignStatus { get; set; }
    }
    public class InvoiceExtraDetailViewModel
    {
        public Guid IdInvoice { get; set; }
        public int IdInvoiceField { get; set; }
        public string FieldValue { get; set; }
    }

    /// <summary>
    /// Each lowercase property is a get-only mirror of its PascalCase partner, so both names always
    /// carry the same value; domainName and taxCode exist only in lowercase and are set directly.
    /// </summary>
    public class LoginModel
    {
        public string UserName { get; set; }
        public string userName => UserName;
        public string ClientID { get; set; }
        public string clientId => ClientID;
        public string Password { get; set; }
        public string password => Password;
        public string ClientSecret { get; set; }
        public string clientSecret => ClientSecret;
        public string domainName { get; set; }
        public string taxCode { get; set; }
    }

    /// <summary>
    /// Reply envelope that CallExample's Create, Update and Delete parse from the response body;
    /// Data holds the invoice summary and Errors any messages.
    /// </summary>
    public class ResultApiViewModel
    {
        public bool Succeeded { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
        public string[] Errors { get; set; }
        public InvoiceApiViewModel Data { get; set; }
    }

    /// <summary>
    /// Token payload inside TokenResult; Main in CallExample reads its token field to build the
    /// Bearer header.
    /// </summary>
    public class Data
    {
        public string token { get; set; }
        public string accessToken { get; set; }
        public DateTime expireOn { get; set; }
        public long validFor { get; set; }
    }

    /// <summary>
    /// What CallExample.Login returns on a success status, with a token field inside data and a
    /// separate top-level accessToken with expiresIn.
    /// </summary>
    public class TokenResult
    {
        public Data data { get; set; }
        public bool succeeded { get; set; }
        public int code { get; set; }
        public string accessToken { get; set; }
        public decimal? expiresIn { get; set; }
    }

    /// <summary>
    /// Update request: repeats the create request's ERP fields but types InvoiceDetails as
    /// IEnumerable and has no extra-details list. In CallExample.Update the invoice id travels in
    /// the query string, not in this body.
    /// </summary>
    public class UpdateInvoiceApiViewModel : BaseInvoiceViewModel
    {
        [Required(ErrorMessage = "Id bản ghi hóa đơn không được để trống")]
        [StringLength(50, ErrorMessage = "Id bản ghi hóa đơn chỉ được nhập tối đa 50 ký tự")]
        public string IdErp { get; set; }

        [Required(ErrorMessage = "Tài khoản người tạo hóa đơn không được để trống")]
        [StringLength(250, ErrorMessage = "Người tạo hóa đơn chỉ được nhập tối đa 250 ký tự")]
        public string UserNameCreatorErp { get; set; }

        [Required(ErrorMessage = "Id người mua không được để trống")]
        [StringLength(50, ErrorMessage = "Id người mua chỉ được nhập tối đa 50 ký tự")]
        public string IdBuyerErp { get; set; }

        [StringLength(50, ErrorMessage = "Mã người mua chỉ được nhập tối đa 50 ký tự")]
        public string BuyerGroupCode { get; set; }

        [StringLength(200, ErrorMessage = "Mã người mua chỉ được nhập tối đa 200 ký tự")]
        public string BuyerGroupName { get; set; }

        public IEnumerable<CreateInvoiceDetailApiViewModel> InvoiceDetails { get; set; }
    }
}
