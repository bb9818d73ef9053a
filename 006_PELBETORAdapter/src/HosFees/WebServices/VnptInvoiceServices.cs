using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

// SOAP client proxies of the VNPT e-invoice portal's three ASMX services (publish, business, portal), written
// from their callers (Hddt/ApiVnpt, VnptHddt/AOnPortal): each method posts its SOAP 1.1 call to Url and
// returns the reply. The older names under PELBETOR.WebServices.peldarel_* are the same services.
namespace PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PublishService
{
    [WebServiceBinding(Name = "PublishServiceSoap", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class PublishService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The string passed to Invoke must be the name of the method that carries this attribute,
        /// because Invoke looks that method up to read its action and parameters. The argument
        /// array must follow the parameter order. The parameter names become the XML element names,
        /// so renaming one such as ACpass changes the request. Invoke returns the reply values as
        /// an array, and element 0 is the return value.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ImportAndPublishInv", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string ImportAndPublishInv(string Account, string ACpass, string xmlInvData, string username, string password, string pattern, string serial, int convert)
            => (string)Invoke("ImportAndPublishInv", new object[] { Account, ACpass, xmlInvData, username, password, pattern, serial, convert })[0];

        [SoapDocumentMethod("http://tempuri.org/ImportAndPublishInvMTT32", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string ImportAndPublishInvMTT32(string Account, string ACpass, string xmlInvData, string username, string password, string pattern, string serial, int convert)
            => (string)Invoke("ImportAndPublishInvMTT32", new object[] { Account, ACpass, xmlInvData, username, password, pattern, serial, convert })[0];

        [SoapDocumentMethod("http://tempuri.org/ImportInvByPattern", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string ImportInvByPattern(string Account, string ACpass, string xmlInvData, string username, string password, string pattern, string serial, int convert)
            => (string)Invoke("ImportInvByPattern", new object[] { Account, ACpass, xmlInvData, username, password, pattern, serial, convert })[0];

        [SoapDocumentMethod("http://tempuri.org/UpdateCus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public int UpdateCus(string XMLCusData, string username, string pass, int convert)
            => (int)Invoke("UpdateCus", new object[] { XMLCusData, username, pass, convert })[0];

        [SoapDocumentMethod("http://tempuri.org/setCusCert", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public int setCusCert(string certSerial, string certString, string cusCode, string username, string pass)
            => (int)Invoke("setCusCert", new object[] { certSerial, certString, cusCode, username, pass })[0];
    }
}

namespace PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.BusinessService
{
    [WebServiceBinding(Name = "BusinessServiceSoap", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class BusinessService : SoapHttpClientProtocol
    {
        /// <summary>
        /// replaceInv and ReplaceInvMTT differ in the case of their first letter. SOAP action and
        /// element names are case-sensitive, so each name must be kept exactly as written.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/replaceInv", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string replaceInv(string Account, string ACpass, string xmlInvData, string username, string pass, string fkey, int convert)
            => (string)Invoke("replaceInv", new object[] { Account, ACpass, xmlInvData, username, pass, fkey, convert })[0];

        /// <summary>
        /// This call takes eleven values, with attachFile and convert placed before pattern, serial
        /// and patternOld. The array must keep that order to line up with the parameters.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ReplaceInvMTT", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string ReplaceInvMTT(string Account, string ACpass, string xmlInvData, string username, string pass, string fkey, string attachFile, int convert, string pattern, string serial, string patternOld)
            => (string)Invoke("ReplaceInvMTT", new object[] { Account, ACpass, xmlInvData, username, pass, fkey, attachFile, convert, pattern, serial, patternOld })[0];

        [SoapDocumentMethod("http://tempuri.org/adjustInv", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string adjustInv(string Account, string ACpass, string xmlInvData, string username, string pass, string fkey, int convert)
            => (string)Invoke("adjustInv", new object[] { Account, ACpass, xmlInvData, username, pass, fkey, convert })[0];

        [SoapDocumentMethod("http://tempuri.org/cancelInv", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string cancelInv(string Account, string ACpass, string fkey, string userName, string userPass)
            => (string)Invoke("cancelInv", new object[] { Account, ACpass, fkey, userName, userPass })[0];

        [SoapDocumentMethod("http://tempuri.org/confirmPayment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string confirmPayment(string lstInvToken, string userName, string userPass)
            => (string)Invoke("confirmPayment", new object[] { lstInvToken, userName, userPass })[0];

        [SoapDocumentMethod("http://tempuri.org/confirmPaymentFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string confirmPaymentFkey(string lstFkey, string userName, string userPass)
            => (string)Invoke("confirmPaymentFkey", new object[] { lstFkey, userName, userPass })[0];

        [SoapDocumentMethod("http://tempuri.org/UnConfirmPaymentFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string UnConfirmPaymentFkey(string lstFkey, string userName, string userPass)
            => (string)Invoke("UnConfirmPaymentFkey", new object[] { lstFkey, userName, userPass })[0];

        [SoapDocumentMethod("http://tempuri.org/deliverInv", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string deliverInv(string invToken, string userName, string userPass)
            => (string)Invoke("deliverInv", new object[] { invToken, userName, userPass })[0];

        /// <summary>
        /// The parameter name currentQuater is sent as an element name, so its spelling is part of
        /// the request.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/reportInvUsed", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string reportInvUsed(int year, int quarter, int currentQuater, string userName, string userPass)
            => (string)Invoke("reportInvUsed", new object[] { year, quarter, currentQuater, userName, userPass })[0];

        [SoapDocumentMethod("http://tempuri.org/reportMonth", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string reportMonth(int year, int month, string userName, string userPass)
            => (string)Invoke("reportMonth", new object[] { year, month, userName, userPass })[0];
    }
}

namespace PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PortalService
{
    [WebServiceBinding(Name = "PortalServiceSoap", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class PortalService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Call hands args straight to Invoke, so each caller must list its values in parameter
        /// order. The method argument must be the calling method's own name, because Invoke reads
        /// the SoapDocumentMethod attribute of the method with that name, not of Call.
        /// </summary>
        private string Call(string method, params object[] args) => (string)Invoke(method, args)[0];

        [SoapDocumentMethod("http://tempuri.org/listInvByCus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string listInvByCus(string cusCode, string fromDate, string toDate, string userName, string userPass) => Call("listInvByCus", cusCode, fromDate, toDate, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/listInvByCusFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string listInvByCusFkey(string key, string fromDate, string toDate, string userName, string userPass) => Call("listInvByCusFkey", key, fromDate, toDate, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/getInvView", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string getInvView(string token, string userName, string userPass) => Call("getInvView", token, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/getInvViewFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string getInvViewFkey(string fkey, string userName, string userPass) => Call("getInvViewFkey", fkey, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/convertForVerify", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string convertForVerify(string token, string userName, string userPass) => Call("convertForVerify", token, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/convertForVerifyFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string convertForVerifyFkey(string fkey, string userName, string userPass) => Call("convertForVerifyFkey", fkey, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/convertForStoreFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string convertForStoreFkey(string fkey, string userName, string userPass) => Call("convertForStoreFkey", fkey, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/downloadInv", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string downloadInv(string token, string userName, string userPass) => Call("downloadInv", token, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/downloadInvFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string downloadInvFkey(string fkey, string userName, string userPass) => Call("downloadInvFkey", fkey, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/downloadInvFkeyNoPay", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string downloadInvFkeyNoPay(string fkey, string userName, string userPass) => Call("downloadInvFkeyNoPay", fkey, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/downloadInvPDFFkey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string downloadInvPDFFkey(string fkey, string userName, string userPass) => Call("downloadInvPDFFkey", fkey, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/downloadInvPDFFkeyNoPay", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string downloadInvPDFFkeyNoPay(string fkey, string userName, string userPass) => Call("downloadInvPDFFkeyNoPay", fkey, userName, userPass);

        [SoapDocumentMethod("http://tempuri.org/getDigest", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string getDigest(string cusCode, string token, string userName, string userPass) => Call("getDigest", cusCode, token, userName, userPass);

        /// <summary>
        /// ConfirmSiganture is both the method name and the SOAP action. The action string reaches
        /// the service unchanged, so its spelling must stay as it is.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ConfirmSiganture", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string ConfirmSiganture(string signValue, string token, string userName, string userPass) => Call("ConfirmSiganture", signValue, token, userName, userPass);
    }
}

namespace PELBETOR.WebServices.peldarel_PublishService
{
    /// <summary>
    /// These subclasses add no members. Every call runs through the inherited proxy methods, so the
    /// requests are the same as those from the GarmeVio classes. The binding attribute is repeated
    /// with the same name and namespace.
    /// </summary>
    [WebServiceBinding(Name = "PublishServiceSoap", Namespace = "http://tempuri.org/")]
    public class PublishService : Hddt.Vpnt.GarmeVio.PublishService.PublishService { }
}

namespace PELBETOR.WebServices.peldarel_BusinessServices
{
    [WebServiceBinding(Name = "BusinessServiceSoap", Namespace = "http://tempuri.org/")]
    public class BusinessService : Hddt.Vpnt.GarmeVio.BusinessService.BusinessService { }
}

namespace PELBETOR.WebServices.peldarel_PortalService
{
    [WebServiceBinding(Name = "PortalServiceSoap", Namespace = "http://tempuri.org/")]
    public class PortalService : Hddt.Vpnt.GarmeVio.PortalService.PortalService { }
}
