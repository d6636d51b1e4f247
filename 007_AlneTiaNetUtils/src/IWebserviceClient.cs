/*
 * Contract for a SOAP client. It wraps a request in a method element, sends it either blocking or
 * asynchronously, and turns the response body back into a typed object.
 */
using AlneTia.Data.Exchange.Requests;
using Microsoft.Web.Services3;

namespace AlneTia.Net.Utils
{
    public interface IWebserviceClient
    {
        event SendRequestCompletedEventHandler SendRequestCompleted;

        string WebserviceNamespace { get; set; }

        SoapEnvelope SendRequest(string methodName, Request request, bool useCustomSerialization);

        T SendRequest<T>(string methodName, Request request)
            where T : class;

        T SendRequest<T>(string methodName, object request)
            where T : class;

        /// <summary>
        /// Completion is reported through SendRequestCompleted, which hands userState back to the
        /// caller.
        /// </summary>
        void SendRequestAsync(string methodName, Request request, object userState, bool useCustomSerialization);

        T DeserializeResponse<T>(SoapEnvelope responseEnvelope)
            where T : class;


    }

}
