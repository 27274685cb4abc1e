using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace 生成二维码.WebService
{
    /// <summary>
    /// SOAP 1.1 client of the supplier service; Url is set by the caller.
    /// </summary>
    [WebServiceBinding(Name = "updateSoap", Namespace = "http://tempuri.org/")]
    public class update : SoapHttpClientProtocol
    {
        /// <summary>
        /// Returns the supplier's name, or an empty string for an unknown supplier code.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SupplierName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SupplierName(string supplierCode, string machine)
        {
            object[] results = Invoke("SupplierName", new object[] { supplierCode, machine });
            return (string)results[0];
        }
    }
}
