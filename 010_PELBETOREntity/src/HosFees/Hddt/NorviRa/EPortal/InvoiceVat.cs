/*
 * JSON request and response shapes for an invoice portal API. InvoiceVat and InvoiceDetail hold
 * stored fields plus many read-only aliases that expose the same value under a second name, so a
 * serializer that writes every public readable property, as Newtonsoft.Json does by default, emits
 * both names. A few aliases compute values instead (amountAfterTax, totalTaxAmount). On the
 * response side, Datav23 and DataDownloadv23 pair properties over cross-written backing fields, so
 * whichever JSON key arrives, both properties read the same value. InvoiceVatMTT wraps one
 * InvoiceVat together with a tax code and automation flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal
{
    // InvoiceDetail
    public class InvoiceDetail
    {
        // invoiceDetails[]/idProduct
        public string idProduct { get; set; }
        // invoiceDetails[]/idUnit
        public string idUnit { get; set; }
        // invoiceDetails[]/id
        public int id { get; set; }

        // invoiceDetails[]/index
        public int index => id.toToInt32();

        // invoiceDetails[]/discountAmountBeforeTax
        public decimal discountAmountBeforeTax { get; set; }
        /// <summary>
        /// Alias that returns discountAmountBeforeTax unchanged. discountRate further down reaches
        /// the same percent through discountPercent.
        /// </summary>
        public decimal discountAmount => discountAmountBeforeTax;
        // invoiceDetails[]/discountPercentBeforeTax
        public decimal discountPercentBeforeTax { get; set; }
        public decimal discountPercent => discountPercentBeforeTax;
        // invoiceDetails[]/paymentAmount
        public decimal paymentAmount { get; set; }
        // invoiceDetails[]/productId
        public string productId { get; set; }
        // invoiceDetails[]/property
        public decimal property { get; set; } = 1;
        // invoiceDetails[]/productName
        public string productName { get; set; }

        // invoiceDetails[]/productType
        public int productType => 1;
        /// <summary>
        /// Alias chains resolve through several hops: code goes through productCode to productId,
        /// and ordinalNumber goes through index to id via toToInt32(). productType is fixed at 1.
        /// </summary>
        public string name => productName;
        // invoiceDetails[]/productCode
        public string code => productCode;
        // invoiceDetails[]/ordinalNumber
        public int ordinalNumber => index;
        /// <summary>
        /// productCode is itself only a view of productId, so setting productId changes both
        /// productCode and code.
        /// </summary>
        public string productCode => productId;
        // invoiceDetails[]/unitName
        public string unitName { get; set; }
        /// <summary>
        /// Unit and price aliases mirror their stored fields, so only unitName and unitPrice need
        /// to be set.
        /// </summary>
        public string unit => unitName;
        // invoiceDetails[]/unitPrice
        public decimal unitPrice { get; set; }
        public decimal price => unitPrice;
        // invoiceDetails[]/quantity
        public decimal quantity { get; set; }
        // invoiceDetails[]/amount
        public decimal discountRate => discountPercent;
        /// <summary>
        /// Stored line amount. amountWithoutDiscount returns it unchanged, and amountAfterTax adds
        /// vatAmount to it.
        /// </summary>
        public decimal amount { get; set; }
        // invoiceDetails[]/vatPercent
        public int vatPercent { get; set; }
        // invoiceDetails[]/vatPercentDisplay
        public decimal amountWithoutDiscount => amount;
        /// <summary>
        /// Display text kept separately from the integer vatPercent. The tax alias at the end of
        /// the class returns this string, not the number.
        /// </summary>
        public string vatPercentDisplay { get; set; }
        // invoiceDetails[]/vatAmount
        public decimal vatAmount { get; set; }

        /// <summary>
        /// taxAmount mirrors vatAmount. amountAfterTax sums amount and vatAmount, so amount 100000
        /// with vatAmount 8000 gives 108000, and no discount is subtracted.
        /// </summary>
        public decimal taxAmount => vatAmount;
        // invoiceDetails[]/amountAfterTax
        public decimal amountAfterTax => amount + vatAmount;
        // invoiceDetails[]/note
        public string note { get; set; }

        public string tax => vatPercentDisplay;
    }

    // InvoiceTaxBreakdown
    public class InvoiceTaxBreakdown
    {
        // invoiceTaxBreakdowns[]/id
        public int id { get; set; }
        // invoiceTaxBreakdowns[]/name
        public string name { get; set; }
        // invoiceTaxBreakdowns[]/vatAmount
        public int vatAmount { get; set; }
        // invoiceTaxBreakdowns[]/vatPercent
        public int vatPercent { get; set; }
    }
    /// <summary>
    /// The class name matches the property that holds a list of it in InvoiceVat. Both fields
    /// default to "".
    /// </summary>
    public class invoiceHeaderExtras
    {
        // invoiceHeaderExtras[]/fieldName
        public string fieldName { get; set; } = "";
        // invoiceHeaderExtras[]/fieldValue
        public string fieldValue { get; set; } = "";
    }
    public class invoiceDetailExtra
    {
        // invoiceDetailExtras[]/fieldName
        public string fieldName { get; set; } = "";
        // invoiceDetailExtras[]/fieldValue
        public string fieldValue { get; set; } = "";
    }
    /// <summary>
    /// Invoice request. Aliases such as erpId and requestId (both returning id) and createdBy
    /// (returning creatorErp, which returns userNameCreator) mean that setting one stored field
    /// fills several output names.
    /// </summary>
    public class InvoiceVat
    {
        public string idTransaction { get; set; }
        public string transactionId => idTransaction;
        public string id { get; set; }
        public string erpId => id;
        public string erpIdReference { get; set; }
        public string userNameCreator { get; set; }
        public string creatorErp => userNameCreator;

        public string idBuyer { get; set; }
        public string buyerCode { get; set; }
        public string idBuyerGroup { get; set; }
        public string buyerGroupName { get; set; }
        public string currency { get; set; }
        public string currencyUnit => currency;
        /// <summary>
        /// These lists have no initialisers and are null until assigned.
        /// </summary>
        public List<InvoiceDetail> invoiceDetails { get; set; }
        public List<InvoiceTaxBreakdown> invoiceTaxBreakdowns { get; set; }
        public string invoiceDate { get; set; }
        public string note { get; set; }
        public string templateNo { get; set; }
        public string serialNo { get; set; }
        public string invoiceTypeCode { get; set; }
        public string invoiceNo { get; set; }
        /// <summary>
        /// Integer exchange rate that currencyExchangeRate exposes unchanged.
        /// </summary>
        public int exchangeRate { get; set; }
        public string paymentMethod { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so if it is never assigned it holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime paymentDate { get; set; }
        public string paymentAmountWords { get; set; }
        public decimal totalAmount { get; set; }
        public decimal totalVatAmount { get; set; }
        public decimal totalPaymentAmount { get; set; }
        /// <summary>
        /// Private backing field hidden from the debugger. totalDiscountAmount reads and writes it
        /// with no extra logic and starts at 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _totalDiscountAmount = 0;

        public decimal totalDiscountAmount
        {
            get => _totalDiscountAmount;
            set => _totalDiscountAmount = value;
        }
        public decimal totalDiscountAmountBeforeTax { get; set; }
        public decimal totalDiscountPercentAfterTax { get; set; }
        public decimal totalDiscountAmountAfterTax { get; set; }

        public string buyerGroupCode { get; set; }
        public string buyerEmail { get; set; }
        public string buyerFullName { get; set; }
        public string buyerLegalName { get; set; }
        public string buyerTaxCode { get; set; }
        public string buyerAddressLine { get; set; }
        public string buyerPostalCode { get; set; }
        public string buyerDistrictName { get; set; }
        public string buyerCityName { get; set; }
        public string buyerCountryCode { get; set; }
        public string buyerPhoneNumber { get; set; }
        public string buyerFaxNumber { get; set; }
        public string buyerBankName { get; set; }
        public string buyerBankAccount { get; set; }

        public List<invoiceHeaderExtras> invoiceHeaderExtras { get; set; }
        public List<invoiceDetailExtra> invoiceDetailExtras { get; set; }

        public string requestId => id;
        public string refRequestId => erpIdReference;
        public string invoiceSymbol => serialNo;
        /// <summary>
        /// The two totals map directly: totalAmountAfterTax returns totalPaymentAmount, and
        /// totalAmountWithoutDiscount returns totalAmount.
        /// </summary>
        public decimal totalAmountAfterTax => totalPaymentAmount;
        public decimal totalAmountWithoutDiscount => totalAmount;
        public int currencyExchangeRate => exchangeRate;
        public string invoiceCreatedDate => invoiceDate;
        /// <summary>
        /// invoiceCreatedDate and relatedInvoiceCreatedDate both return invoiceDate, so they always
        /// match.
        /// </summary>
        public string relatedInvoiceCreatedDate => invoiceDate;
        public string buyerCustomerCode => buyerCode;
        /// <summary>
        /// Stored independently, not derived from buyerFullName or buyerLegalName.
        /// </summary>
        public string buyerName { get; set; }
        public string buyerAddress => buyerAddressLine;

        public string budgetUnitCode { get; set; } = "";
        public string buyerBankAccountNumber => buyerBankAccount;

        /// <summary>
        /// Derived as totalPaymentAmount minus totalAmount, for example 108000 - 100000 = 8000. It
        /// does not read totalVatAmount, so the two differ whenever the totals do not reconcile.
        /// </summary>
        public decimal totalTaxAmount => totalAmountAfterTax - totalAmountWithoutDiscount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _totalFeeAmount = 0;
        /// <summary>
        /// Fee total that starts at 0, with its backing field hidden from the debugger.
        /// </summary>
        public decimal totalFeeAmount
        {
            get => _totalFeeAmount;
            set => _totalFeeAmount = value;
        }
        public string totalPaymentInWord => paymentAmountWords;
        public string createdBy => creatorErp;
        /// <summary>
        /// Both lists are null unless assigned.
        /// </summary>
        public List<fees> fees { get; set; }
        public List<taxTypes> taxTypes { get; set; }

        public string buyerIDNumber { get; set; } = "";
        /// <summary>
        /// buyerIdNumber returns buyerIDNumber. The two names differ only in letter case, so both
        /// keys are written.
        /// </summary>
        public string buyerBudgetRelationUnitCode => budgetUnitCode;
        public string buyerIdNumber => buyerIDNumber;
        /// <summary>
        /// Flags default to false and the note fields to "".
        /// </summary>
        public bool discount { get; set; } = false;
        public bool isPetrolInvoice { get; set; } = false;
        public bool isSendMail { get; set; } = false;
        public string invoiceNote { get; set; } = "";
        public string internalNote { get; set; } = "";
        public string warehouseAddress { get; set; } = "";
        public string branchCode { get; set; } = "";
    }
    //***************** PHẢN TẠO VÀ XỬ LÝ JSON KẾT QUẢ JSON ***********************
    public class DataOutputCreate
    {
        public string id { get; set; }
        public string idErp { get; set; }
        public string idTransaction { get; set; }
        public string invoiceNo { get; set; }
        public int invoiceStatus { get; set; }
        public int signStatus { get; set; }
    }
    public class ResultOutputCreate
    {
        /// <summary>
        /// The create response deserialises its data into Datav23, not into DataOutputCreate.
        /// </summary>
        [JsonProperty("data")]
        public Datav23 Data { get; set; }

        /// <summary>
        /// Nullable fields, so keys missing from the JSON stay null instead of becoming false or 0.
        /// </summary>
        [JsonProperty("succeeded")]
        public bool? Succeeded { get; set; }

        [JsonProperty("code")]
        public long? Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Typed as object so any JSON shape for errors can be held without failing
        /// deserialisation.
        /// </summary>
        [JsonProperty("errors")]
        public object errors { get; set; }
    }
    //***************** PHẢN ĐIỀU CHỈNH, HUỶ ***********************
    public class ReasonDeleteInvoice
    {
        /// <summary>
        /// Cancellation record details, all kept as strings, including the date and the file
        /// content.
        /// </summary>
        public string recordNo { get; set; }
        public string recordDate { get; set; }
        public string reason { get; set; }
        public string fileNameOfRecord { get; set; }
        public string fileOfRecord { get; set; }
    }
    public class DataOutputDelete
    {
        public string id { get; set; }
        public string idErp { get; set; }
        public string idTransaction { get; set; }
        public string invoiceNo { get; set; }
        public int invoiceStatus { get; set; }
        public int signStatus { get; set; }
    }
    public class ResultOutputDelete
    {
        /// <summary>
        /// No JsonProperty attributes here, so Newtonsoft matches JSON keys to property names,
        /// case-insensitively by default. Missing keys leave succeeded false and code 0.
        /// </summary>
        public DataOutputDelete data { get; set; }
        public bool succeeded { get; set; }
        public int code { get; set; }
        public string message { get; set; }
    }
    //***************** PHẢN TẢI XML PDF, VIEW  ***********************
    public class Datum
    {
        public string data { get; set; }
    }
    public class ResultOutputDownload
    {
        [JsonProperty("data")]
        public DataDownloadv23 Data { get; set; }

        /// <summary>
        /// Non-nullable, unlike the create response, so an absent key reads as false or 0.
        /// </summary>
        [JsonProperty("succeeded")]
        public bool Succeeded { get; set; }

        [JsonProperty("code")]
        public long Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
    public class ResultOutputDownloadMTT
    {
        /// <summary>
        /// The MTT download response carries its payload directly as a string, not as an object.
        /// </summary>
        [JsonProperty("data")]
        public string Data { get; set; }

        [JsonProperty("code")]
        public long Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
    public class Datav23
    {
        /// <summary>
        /// Numeric id, while erpId and transactionId are strings.
        /// </summary>
        [JsonProperty("id")]
        public decimal? Id { get; set; }

        /// <summary>
        /// erpId and IdErp each write both backing fields, so a response using either key fills
        /// both properties. If both keys appear, the value read last wins.
        /// </summary>
        private string _erpId = "";
        [JsonProperty("erpId")]
        public string erpId
        {
            get
            {
                return _erpId;
            }
            set
            {
                _erpId = value;
                _IdErp = value;
            }
        }

        [JsonProperty("transactionId")]
        public string transactionId { get; set; }

        /// <summary>
        /// templateNo is a nullable decimal here, whereas InvoiceVat sends it as a string.
        /// </summary>
        [JsonProperty("templateNo")]
        public decimal? templateNo { get; set; }

        [JsonProperty("serialNo")]
        public string serialNo { get; set; }

        private string _IdErp = "";
        [JsonProperty("idErp")]
        public string IdErp
        {
            get
            {
                return _IdErp;
            }
            set
            {
                _IdErp = value;
                _erpId = value;
            }
        }

        [JsonProperty("idTransaction")]
        public string IdTransaction { get; set; }

        /// <summary>
        /// invoiceNo and InvoiceNo follow the same cross-writing pattern for keys that differ only
        /// in case, and the last one set wins.
        /// </summary>
        private string _invoiceNo = "";
        [JsonProperty("invoiceNo")]
        public string invoiceNo
        {
            get
            {
                return _invoiceNo;
            }
            set
            {
                _InvoiceNo = value;
                _invoiceNo = value;
            }
        }

        private string _InvoiceNo = "";
        [JsonProperty("InvoiceNo")]
        public string InvoiceNo
        {
            get
            {
                return _InvoiceNo;
            }
            set
            {
                _InvoiceNo = value;
                _invoiceNo = value;
            }
        }

        [JsonProperty("invoiceStatus")]
        public long? InvoiceStatus { get; set; }

        [JsonProperty("signStatus")]
        public long? SignStatus { get; set; }

        [JsonProperty("invoiceTypeCode")]
        public string invoiceTypeCode { get; set; }

        [JsonProperty("fileUnOfficial")]
        public string fileUnOfficial { get; set; }

        /// <summary>
        /// These four have no JsonProperty attribute and bind by property name.
        /// </summary>
        public string requestId { get; set; }
        public string invoiceNumber { get; set; }
        public string invoiceSymbol { get; set; }
        public string lookupCode { get; set; }
    }
    public class DataDownloadv23
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// DataDownload and base64 share the same cross-written backing pair, so the payload is
        /// readable through either name whichever key the server used.
        /// </summary>
        private string _DataDownload = "";
        [JsonProperty("data")]
        public string DataDownload
        {
            get
            {
                return _DataDownload;
            }
            set
            {
                _DataDownload = value;
                _base64 = value;
            }
        }

        private string _base64 = "";
        [JsonProperty("base64")]
        public string base64
        {
            get
            {
                return _base64;
            }
            set
            {
                _DataDownload = value;
                _base64 = value;
            }
        }
    }
    //METHOD_2 **************************************************************************
    public class InvoiceVatMTT
    {
        /// <summary>
        /// Wraps one invoice with a tax code and three flags. All flags default to false and
        /// invoice to null until set.
        /// </summary>
        public string taxCode { get; set; }
        public bool autoRelease { get; set; }
        public bool autoSign { get; set; }
        public bool autoSendCQT { get; set; }
        public InvoiceVat invoice { get; set; }
    }
}
