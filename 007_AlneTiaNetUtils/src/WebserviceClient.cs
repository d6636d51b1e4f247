/*
 * Sends SOAP requests built from a Request, from any serializable object or from a raw XML string.
 * The payload goes inside an element named after the web method in the configured namespace, and
 * the SOAP action is built from that same namespace. Blocking calls return the response envelope
 * or deserialize its first payload element. Asynchronous calls put the request envelope and caller
 * state into the async state and report through SendRequestCompleted. XmlSerializer instances are
 * built on demand and kept in static caches shared by every instance, guarded by separate locks.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using AlneTia.Common;
using AlneTia.Data.Exchange.Requests;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Messaging;
using System.Collections.Generic;

namespace AlneTia.Net.Utils
{
    public class WebserviceClient : SoapClient, IWebserviceClient
    {
        private static readonly Log logger = new Log("WebserviceClient");
        /// <summary>
        /// Separate locks mean that building serializers and building deserializers do not block
        /// each other. Both caches are static, so every client instance shares them.
        /// </summary>
        private static readonly object LockSerialiers = new object();
        private static readonly object LockDeserialiers = new object();

        /// <summary>
        /// Keyed by namespace, then type. A null namespace is stored under the key "?".
        /// </summary>
        private static readonly Dictionary<string, Dictionary<Type, XmlSerializer>> Serializers =
            new Dictionary<string, Dictionary<Type, XmlSerializer>>();

        /// <summary>
        /// Keyed by namespace, then type, then root element name. The root name matters because a
        /// deserializer's root must match the element the reader stands on.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<Type, Dictionary<string, XmlSerializer>>> Deserializers =
            new Dictionary<string, Dictionary<Type, Dictionary<string, XmlSerializer>>>();

        private readonly Uri uri;
        /// <summary>
        /// Serves both as the XML namespace of the method element and as the prefix of the SOAP
        /// action, so changing it affects both.
        /// </summary>
        private string webserviceNamespace = "http://webservices.alnetia.de/";

        public WebserviceClient(Uri uri)
            : base(uri)
        {
            this.uri = uri;
        }

        /// <summary>
        /// The Uri constructor throws if the string is not a valid URI.
        /// </summary>
        public WebserviceClient(string url)
            : this(new Uri(url))
        {
        }

        public Uri Uri
        {
            get { return this.uri; }
        }

        public string WebserviceNamespace
        {
            get { return this.webserviceNamespace; }
            set { this.webserviceNamespace = value; }
        }

        /// <summary>
        /// The request header is stamped with the local send time before the envelope is built, so
        /// the stamp ends up in the serialized body. A null request throws at this point.
        /// </summary>
        public SoapEnvelope SendRequest(string methodName, Request request, bool useCustomSerialization)
        {
            request.Header.SendDate = DateTime.Now;
            SoapEnvelope requestEnvelope = this.CreateRequestEnvelope(methodName, request, useCustomSerialization);

            SoapEnvelope responseEnvelope = this.SendRequestResponse(this.GetSoapAction(methodName), requestEnvelope);
            logger.DebugFormat("SendRequest completed, Method: {0}", methodName);

            return responseEnvelope;
        }
        /// <summary>
        /// Same flow for any object. It is always serialized with the cached XmlSerializer and gets
        /// no send date.
        /// </summary>
        public SoapEnvelope SendRequest(string methodName, object request)
        {
            SoapEnvelope requestEnvelope = this.CreateRequestEnvelope(methodName, request);

            SoapEnvelope responseEnvelope = this.SendRequestResponse(this.GetSoapAction(methodName), requestEnvelope);
            logger.DebugFormat("SendRequest completed, Method: {0}", methodName);

            return responseEnvelope;
        }

        public T SendRequest<T>(string methodName, Request request)
            where T : class
        {
            // Defaults to XmlSerializer rather than the request's own WriteXml.
            return this.SendRequest<T>(methodName, request, false);
        }

        /// <summary>
        /// Exceptions from building the envelope reach the caller directly. Only a failure to start
        /// the send becomes a SendRequestCompleted event, raised on the calling thread before this
        /// method returns.
        /// </summary>
        public void SendRequestAsync(string methodName, Request request, object userState, bool useCustomSerialization)
        {
            request.Header.SendDate = DateTime.Now;
            SoapEnvelope requestEnvelope = this.CreateRequestEnvelope(methodName, request, useCustomSerialization);

            try
            {
                // The request envelope and caller state travel as a two-element array, which
                // SendRequestCallback unpacks in that order.
                this.BeginSendRequestResponse(
                    this.GetSoapAction(methodName),
                    requestEnvelope,
                    this.SendRequestCallback,
                    new object[]{
                    requestEnvelope,
                    userState});
            }
            catch (Exception ex)
            {
                this.OnSendRequestCompleted(
                    new SendRequestCompletedEventArgs(
                    ex,
                    false,
                    userState,
                    requestEnvelope,
                    null));
            }

            logger.DebugFormat("SendRequest started, Method: {0}", methodName);
        }

        /// <summary>
        /// Moves the reader onto the first element inside the method response element. That
        /// element's local name becomes the deserializer's root name, so the element's name decides
        /// which cached deserializer is used.
        /// </summary>
        public T DeserializeResponse<T>(SoapEnvelope responseEnvelope)
            where T : class
        {
            using (XmlReader reader = responseEnvelope.GetBodyReader())
            {
                reader.Read();
                reader.MoveToContent();

                // Move past the method element
                reader.Read();
                reader.MoveToContent();

                return this.Deserialize<T>(reader, this.webserviceNamespace);
            }
        }

        public T SendRequest<T>(string methodName, Request request, bool useCustomSerialization)
            where T : class
        {
            // The type T must match the first element inside the response's method element.
            SoapEnvelope responseEnvelope = this.SendRequest(methodName, request, useCustomSerialization);

            return this.DeserializeResponse<T>(responseEnvelope);
        }

        public T SendRequest<T>(string methodName, object request)
            where T : class
        {
            SoapEnvelope responseEnvelope = this.SendRequest(methodName, request);

            return this.DeserializeResponse<T>(responseEnvelope);
        }

        /// <summary>
        /// Handles a raw XML request. With a parameter name, the reply is expected to carry XML as
        /// escaped text inside a parameter element; that text is parsed again and deserialized
        /// without a namespace. Without a parameter name, the payload element is read directly in
        /// the service namespace.
        /// </summary>
        public T SendRequest<T>(string methodName, string parameterName, string xmlRequest)
            where T : class
        {
            using (XmlReader xmlReader = this.SendRequest(methodName, parameterName, xmlRequest).GetBodyReader())
            {
                xmlReader.Read();
                xmlReader.MoveToContent();

                // Move past the method element
                xmlReader.Read();
                xmlReader.MoveToContent();

                if (!string.IsNullOrEmpty(parameterName))
                {
                    // Move past the parameter element
                    xmlReader.Read();
                    xmlReader.MoveToContent();

                    // The reader returns the text unescaped, so it can be fed to a fresh XmlReader
                    // as its own document.
                    using (
                        StringReader stringReader = new StringReader
                            (xmlReader.Value)
                        )
                    using (XmlReader subReader = XmlReader.Create(stringReader))
                    {
                        return this.Deserialize<T>(subReader, null);
                    }
                }

                return this.Deserialize<T>(xmlReader, this.webserviceNamespace);
            }
        }

        /// <summary>
        /// The body is taken as given, so unlike the Request overload no send date is set.
        /// </summary>
        public SoapEnvelope SendRequest(string methodName, string parameterName, string xmlRequest)
        {
            SoapEnvelope requestEnvelope = this.CreateRequestEnvelope(methodName, parameterName, xmlRequest);

            SoapEnvelope responseEnvelope = this.SendRequestResponse(this.GetSoapAction(methodName), requestEnvelope);
            logger.DebugFormat("SendRequest completed, Method: {0}", methodName);

            return responseEnvelope;
        }

        /// <summary>
        /// Unlike the Request overload, a failure to start this send is reported with a null
        /// request envelope. An exception from building the envelope still reaches the caller.
        /// </summary>
        public void SendRequestAsync(string methodName, string parameterName, string xmlRequest, object userState)
        {
            SoapEnvelope requestEnvelope = this.CreateRequestEnvelope(methodName, parameterName, xmlRequest);

            try
            {
                this.BeginSendRequestResponse(
                    this.GetSoapAction(methodName),
                    requestEnvelope,
                    this.SendRequestCallback,
                    new object[]{
                    requestEnvelope,
                    userState});
            }
            catch (Exception ex)
            {
                this.OnSendRequestCompleted(
                    new SendRequestCompletedEventArgs(
                    ex,
                    false,
                    userState,
                    null,
                    null));
            }

            logger.DebugFormat("SendRequestAsync started, Method: {0}", methodName);
        }

        /// <summary>
        /// The reader's current element name becomes the root name and selects the cached
        /// deserializer. For example, a reader on element "Result" with type Foo uses the key
        /// (namespace, Foo, "Result").
        /// </summary>
        private T Deserialize<T>(XmlReader reader, string xmlNamespace)
            where T : class
        {
            return this.GetDeserializer(typeof(T), xmlNamespace, reader.LocalName)
                .Deserialize(reader) as T;
        }

        /// <summary>
        /// A null namespace or root is stored as "?" so it can serve as a dictionary key, and a "?"
        /// namespace is turned back into null when the serializer is built. Each namespace, type
        /// and root combination is built once and then reused.
        /// </summary>
        private XmlSerializer GetDeserializer(Type type, string nameSpace, string rootAttribute)
        {
            if (nameSpace == null)
            {
                nameSpace = "?";
            }

            if (rootAttribute == null)
            {
                rootAttribute = "?";
            }

            // The whole lookup-and-insert runs under the lock. Without it, two threads could both
            // miss a key, and the second Add would throw on the duplicate.
            lock (LockDeserialiers)
            {
                if (!Deserializers.ContainsKey(nameSpace))
                {
                    Deserializers.Add(nameSpace, new Dictionary<Type, Dictionary<string, XmlSerializer>>());
                }
                Dictionary<Type, Dictionary<string, XmlSerializer>> typeSerializerPairs = Deserializers[nameSpace];

                if (!typeSerializerPairs.ContainsKey(type))
                {
                    typeSerializerPairs.Add(
                        type,
                        new Dictionary<string, XmlSerializer>());
                }
                Dictionary<string, XmlSerializer> serializerPairs = typeSerializerPairs[type];

                if (!serializerPairs.ContainsKey(rootAttribute))
                {
                    // The framework does not cache an XmlSerializer built with a root override, so
                    // this cache avoids building a costly new instance on every call.
                    XmlSerializer serializer = new XmlSerializer(type, new XmlAttributeOverrides(), new Type[0],
                        new XmlRootAttribute(rootAttribute), nameSpace == "?" ? null : nameSpace);

                    serializerPairs.Add(
                        rootAttribute,
                        serializer);
                }

                return serializerPairs[rootAttribute];
            }
        }

        /// <summary>
        /// Same cache scheme for serializing, but with no root override. The element name comes
        /// from the type itself.
        /// </summary>
        private XmlSerializer GetSerializer(Type type, string nameSpace)
        {
            if (nameSpace == null)
            {
                nameSpace = "?";
            }

            lock (LockSerialiers)
            {
                if (!Serializers.ContainsKey(nameSpace))
                {
                    Serializers.Add(nameSpace, new Dictionary<Type, XmlSerializer>());
                }
                Dictionary<Type, XmlSerializer> typeSerializerMap = Serializers[nameSpace];

                if (!typeSerializerMap.ContainsKey(type))
                {
                    XmlSerializer serializer = new XmlSerializer(type, nameSpace);

                    typeSerializerMap.Add(type, serializer);
                }
                return typeSerializerMap[type];
            }
        }


        /// <summary>
        /// Writes the method element in the service namespace and places the request inside it. The
        /// request is written by its own WriteXml or by a cached XmlSerializer for its runtime
        /// type. The writer is closed even on failure, so the body is flushed before the envelope
        /// is returned.
        /// </summary>
        private SoapEnvelope CreateRequestEnvelope(string methodName, Request request, bool useCustomSerialization)
        {
            SoapEnvelope requestEnvelope = new SoapEnvelope();

            XmlWriter writer = null;
            try
            {
                writer = requestEnvelope.GetBodyWriter();
                writer.WriteStartElement(methodName, this.webserviceNamespace);

                if (useCustomSerialization)
                {
                    request.WriteXml(writer);
                }
                else
                {
                    this.GetSerializer(request.GetType(), this.webserviceNamespace)
                        .Serialize(writer, request);
                }

                writer.WriteEndElement();
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

            return requestEnvelope;
        }

        /// <summary>
        /// Same as the Request variant but always uses XmlSerializer. A null request throws at
        /// GetType.
        /// </summary>
        private SoapEnvelope CreateRequestEnvelope(string methodName, object request)
        {
            SoapEnvelope requestEnvelope = new SoapEnvelope();

            XmlWriter writer = null;
            try
            {
                writer = requestEnvelope.GetBodyWriter();
                writer.WriteStartElement(methodName, this.webserviceNamespace);

                this.GetSerializer(request.GetType(), this.webserviceNamespace)
                    .Serialize(writer, request);

                writer.WriteEndElement();
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

            return requestEnvelope;
        }

        /// <summary>
        /// Builds the body as a string and assigns it as InnerXml. When xmlRequest is placed inline
        /// it must be well-formed, or the assignment throws.
        /// </summary>
        private SoapEnvelope CreateRequestEnvelope(string methodName, string parameterName, string xmlRequest)
        {
            SoapEnvelope requestEnvelope = new SoapEnvelope();

            //Remove xml instruction tag if necessary
            xmlRequest = Regex.Replace(xmlRequest, @"<\?xml[^>]*\?>", string.Empty);

            // With a parameter name, the XML is HTML-encoded and becomes the text of that element.
            // For example, method Check, parameter xml and "<a/>" give <Check
            // xmlns=...><xml>&lt;a/&gt;</xml></Check>. Without a parameter name, the XML is
            // inserted as child markup.
            string request =
                (!string.IsNullOrEmpty(parameterName))
                    ? string.Format("<{0} xmlns=\"{1}\"><{3}>{2}</{3}></{0}>", methodName, this.webserviceNamespace, HttpUtility.HtmlEncode(xmlRequest), parameterName)
                    : string.Format("<{0} xmlns=\"{1}\">{2}</{0}>", methodName, this.webserviceNamespace, xmlRequest);

            requestEnvelope.Body.InnerXml = request;

            return requestEnvelope;
        }

        /// <summary>
        /// Runs when an asynchronous send finishes. It unpacks the envelope and caller state packed
        /// by SendRequestAsync and raises SendRequestCompleted once: with the error if ending the
        /// send threw, otherwise with the response.
        /// </summary>
        private void SendRequestCallback(IAsyncResult result)
        {
            object[] parameters = result.AsyncState as object[];
            SoapEnvelope requestEnvelope = parameters[0] as SoapEnvelope;

            logger.DebugFormat("SendRequestCallback");

            SoapEnvelope responseEnvelope;
            try
            {
                responseEnvelope = this.EndSendRequestResponse(result);
            }
            catch (Exception ex)
            {
                this.OnSendRequestCompleted(
                    new SendRequestCompletedEventArgs(
                    ex,
                    false,
                    parameters[1],
                    requestEnvelope,
                    null));
                // Returns here so that a failed send does not also raise a success event.
                return;
            }

            this.OnSendRequestCompleted(
                new SendRequestCompletedEventArgs(
                null,
                false,
                parameters[1],
                requestEnvelope,
                responseEnvelope));
        }

        /// <summary>
        /// Joins namespace and method with exactly one slash between them. For example, "urn:a/" or
        /// "urn:a" with "Check" both give "urn:a/Check".
        /// </summary>
        private string GetSoapAction(string methodName)
        {
            if (webserviceNamespace.EndsWith("/"))
            {
                return webserviceNamespace + methodName;
            }
            else
            {
                return webserviceNamespace + "/" + methodName;
            }
        }

        public event SendRequestCompletedEventHandler SendRequestCompleted;

        /// <summary>
        /// Raises the event only when it has subscribers. The method is virtual, so subclasses can
        /// react to each completion.
        /// </summary>
        protected virtual void OnSendRequestCompleted(SendRequestCompletedEventArgs e)
        {
            if (this.SendRequestCompleted != null)
            {
                this.SendRequestCompleted(this, e);
            }
        }

    }

}
