// Stands in for WSE 3.0's Microsoft.Web.Services3.WebServicesClientProtocol: the base of generated
// SOAP proxies; here the plain SoapHttpClientProtocol does the work.
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services3
{
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
	}
}
