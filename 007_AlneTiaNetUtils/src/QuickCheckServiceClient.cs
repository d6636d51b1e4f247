/*
 * Calls the single QuickCheck web method over SOAP, either blocking or through a Begin/End pair.
 * It sends a transaction ID and returns the string the service answers with.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;

namespace AlneTia.Net.Utils
{
    /// <summary>
    /// The binding namespace and the SOAP action on QuickCheck must match the service. BeginInvoke
    /// finds the method by the name "QuickCheck", so the Begin/End pair uses the same metadata.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "QuickCheckServiceClient", Namespace = "http://webservices.alnetia.de/")]
    internal class QuickCheckServiceClient : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        public QuickCheckServiceClient(string url)
        {
            this.Url = url;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(Action = "http://webservices.alnetia.de/QuickCheck")]
        public string QuickCheck(string transactionID)
        {
            object[] results = this.Invoke("QuickCheck", new object[] {
                    transactionID});
            // The first result is the return value. The as cast yields null if the service returns
            // something other than a string.
            return results[0] as string;
        }

        public System.IAsyncResult BeginQuickCheck(string transactionID, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("QuickCheck", new object[] {
                    transactionID}, callback, asyncState);
        }

        public string EndQuickCheck(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return results[0] as string;
        }
    }
}
