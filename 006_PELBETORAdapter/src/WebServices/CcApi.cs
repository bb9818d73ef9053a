using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace PELBETOR.WebServices.Roo.Sms.Viettel
{
    /// <summary>
    /// SOAP client of the Viettel brandname SMS gateway (bulkapi): one call, wsCpMt, sends one message.
    /// </summary>
    [WebServiceBinding(Name = "CcApiPortBinding", Namespace = "http://impl.bulkSms.ws/")]
    public class CcApi : SoapHttpClientProtocol
    {
        /// <summary>
        /// The SOAPAction is empty and the body is a literal, wrapped element in the bulkSms
        /// namespace. The parameter elements are unqualified, so their names must stay as the
        /// gateway expects them.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = "http://impl.bulkSms.ws/", ResponseNamespace = "http://impl.bulkSms.ws/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public result wsCpMt(
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string User,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string Password,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string CPCode,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string RequestID,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string UserID,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string ReceiverID,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string ServiceID,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string CommandCode,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string Content,
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string ContentType)
        {
            // Invoke maps these values by position, so their order must match the method's
            // parameters.
            object[] results = this.Invoke("wsCpMt", new object[] { User, Password, CPCode, RequestID, UserID, ReceiverID, ServiceID, CommandCode, Content, ContentType });
            // The first result holds the unwrapped "return" element.
            return (result)results[0];
        }
    }

    /// <summary>
    /// The gateway's answer: result 1 is sent, message says why not.
    /// </summary>
    [XmlType(Namespace = "http://impl.bulkSms.ws/")]
    public class result
    {
        /// <summary>
        /// The message is filled only when the result says the SMS was not sent.
        /// </summary>
        [XmlElement("message", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message { get; set; }

        /// <summary>
        /// Named result1 because C# does not allow a member to have the same name as its enclosing
        /// class. It still maps the "result" element.
        /// </summary>
        [XmlElement("result", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int result1 { get; set; }
    }
}
