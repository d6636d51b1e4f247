/*
 * Runs connectivity checks against one host and reports each through ActionCompleted, tagged with
 * a DiagnoseAction. The checks are ICMP pings to the given IP and to the URI's host, a plain HTTP
 * GET on the URI, and a QuickCheck SOAP call whose echoed transaction ID is compared with the one
 * sent. When the QuickCheck reply arrives, a test request read from a file is sent to a configured
 * method. Start times kept in fields are read by the completion handlers to compute response
 * times. Events come from separate completions, so their order is not fixed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace AlneTia.Net.Utils
{
    public class WebserviceDiagnose : IDisposable
    {
        private string ip;
        private Uri uri;
        private string testRequestMethodName;
        private string testRequestFilePath;

        private WebRequest webRequest;
        private QuickCheckServiceClient quickCheckServiceClient;
        private WebserviceClient webserviceClient;

        /// <summary>
        /// Two Ping instances are needed because one Ping cannot run two SendAsync calls at once.
        /// Both report to the same handler, which tells them apart by the tag in their user state.
        /// </summary>
        private Ping ipPing = new Ping();
        private Ping urlPing = new Ping();

        /// <summary>
        /// Start times read by the matching completion handlers. They are instance fields, so
        /// overlapping Diagnose calls on one instance share them.
        /// </summary>
        private DateTime webRequestBeginTime;
        private DateTime quickCheckBeginTime;
        private DateTime webserviceClientBeginTime;

        /// <summary>
        /// The GUID sent with QuickCheck; the reply must echo it for the check to pass.
        /// </summary>
        private string quickCheckTransactionID;

        public event ActionCompletedEventHandler ActionCompleted;

        public WebserviceDiagnose(string ip, Uri uri, string testRequestMethodName, string testRequestFilePath)
        {
            this.ip = ip;
            this.uri = uri;
            this.testRequestMethodName = testRequestMethodName;
            this.testRequestFilePath = testRequestFilePath;

            this.ipPing.PingCompleted +=
                new PingCompletedEventHandler(this.PingCompleted);
            this.urlPing.PingCompleted +=
                new PingCompletedEventHandler(this.PingCompleted);

            // The HTTP request object is created once here and used by Diagnose.
            this.webRequest = WebRequest.Create(this.uri);
            this.quickCheckServiceClient = new QuickCheckServiceClient(this.uri.ToString());
            this.webserviceClient = new WebserviceClient(this.uri);
            this.webserviceClient.SendRequestCompleted +=
                new SendRequestCompletedEventHandler(this.WebserviceClient_SendRequestCompleted);

            // Sets the process-wide default cache policy to bypass the cache, so the timed GET
            // reaches the server. This applies to every request in the process that uses the
            // default.
            HttpWebRequest.DefaultCachePolicy =
                new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache);
        }

        public Uri Uri
        {
            get { return this.uri; }
        }

        /// <summary>
        /// Starts all checks without waiting for any. A check that fails to start is reported at
        /// once with -1 for time and size, and the remaining checks still start.
        /// </summary>
        public void Diagnose(object userState)
        {
            try
            {
                // The action tag travels with the caller's state so PingCompleted can tell the two
                // pings apart.
                this.ipPing.SendAsync(this.ip, new object[] { DiagnoseAction.PingOnIp, userState });
            }
            catch (Exception ex)
            {
                this.OnActionCompleted(
                    new DiagnoseActionCompletedEventArgs(
                    ex,
                    false,
                    userState,
                    DiagnoseAction.PingOnIp,
                    -1, -1));
            }

            try
            {
                this.urlPing.SendAsync(this.uri.Host, new object[] { DiagnoseAction.PingOnUrl, userState });
            }
            catch (Exception ex)
            {
                this.OnActionCompleted(
                    new DiagnoseActionCompletedEventArgs(
                    ex,
                    false,
                    userState,
                    DiagnoseAction.PingOnUrl,
                    -1, -1));
            }

            try
            {
                this.webRequestBeginTime = DateTime.Now;
                // The caller's state is passed unwrapped, because WebRequestCallback tags its own
                // result.
                this.webRequest.BeginGetResponse(this.WebRequestCallback, userState);
            }
            catch (Exception ex)
            {
                this.OnActionCompleted(
                    new DiagnoseActionCompletedEventArgs(
                    ex,
                    false,
                    userState,
                    DiagnoseAction.GetRequestOnUrl,
                    -1, -1));
            }

            try
            {
                this.quickCheckTransactionID = Guid.NewGuid().ToString();

                this.webserviceClientBeginTime = DateTime.Now;

                // No parameter name is given, so the transactionID element goes into the body as
                // raw XML inside the QuickCheck element.
                this.webserviceClient.SendRequestAsync(
                    "QuickCheck",
                    null,
                    "<transactionID xmlns=\"http://webservices.alnetia.de/\">" + this.quickCheckTransactionID + "</transactionID>",
                    new object[] { DiagnoseAction.QuickCheck, userState });
            }
            catch (Exception ex)
            {
                this.OnActionCompleted(
                    new DiagnoseActionCompletedEventArgs(
                    ex,
                    false,
                    userState,
                    DiagnoseAction.QuickCheck,
                    -1, -1));
            }
        }

        protected virtual void OnActionCompleted(DiagnoseActionCompletedEventArgs e)
        {
            if (this.ActionCompleted != null)
            {
                this.ActionCompleted(this, e);
            }
        }

        /// <summary>
        /// A ping that completes without error but with a non-success status is reported as an
        /// error built from that status. Time and size come from the reply whenever the ping itself
        /// raised no error, and are -1 otherwise.
        /// </summary>
        private void PingCompleted(object sender, PingCompletedEventArgs e)
        {
            Exception ex = e.Error;
            object[] userState = e.UserState as object[];

            if (ex == null && e.Reply.Status != IPStatus.Success)
            {
                ex = new Exception(
                    string.Format("No ping reply: {0}", e.Reply.Status));
            }

            this.OnActionCompleted(
                new DiagnoseActionCompletedEventArgs(
                ex,
                e.Cancelled,
                userState[1],
                (DiagnoseAction)userState[0],
                e.Error == null ? e.Reply.RoundtripTime : -1,
                e.Error == null ? e.Reply.Buffer.Length : -1));
        }

        /// <summary>
        /// Size is the response's Content-Length, which is -1 when the server sends none. The time
        /// runs from just before BeginGetResponse to this callback and is reported even when ending
        /// the request throws.
        /// </summary>
        private void WebRequestCallback(IAsyncResult asyncResult)
        {
            Exception ex = null;
            long responseSize = -1;
            try
            {
                WebResponse webResponse = this.webRequest.EndGetResponse(asyncResult);

                responseSize = webResponse.ContentLength;
                // The body is never read; closing the response releases the connection.
                webResponse.Close();
            }
            catch (Exception e)
            {
                ex = e;
            }
            finally
            {
                long responseTime = (long)(DateTime.Now - this.webRequestBeginTime).TotalMilliseconds;

                this.OnActionCompleted(
                    new DiagnoseActionCompletedEventArgs(
                    ex,
                    false,
                    asyncResult.AsyncState,
                    DiagnoseAction.GetRequestOnUrl,
                    responseTime,
                    responseSize));
            }
        }

        private void WebserviceClient_SendRequestCompleted(object sender, SendRequestCompletedEventArgs e)
        {
            // Time is taken first, so it covers only the round trip of the request that just
            // finished.
            long responseTime = (long)(DateTime.Now - this.webserviceClientBeginTime).TotalMilliseconds;
            object[] asyncState = e.UserState as object[];
            string testRequest;
            DiagnoseAction state = (DiagnoseAction)asyncState[0];

            switch (state)
            {
                case DiagnoseAction.QuickCheck:

                    Exception ex = e.Error;
                    
                    // The echoed ID is the text of the first child of the first body element. A
                    // mismatch is reported as a QuickCheck error.
                    if (ex == null && e.ResponseEnvelope.Body.FirstChild.FirstChild.InnerText != quickCheckTransactionID)
                    {
                        ex = new Exception("Sent and received transactionID doesn't match");
                    }
                    

                    // The test request is sent whether or not QuickCheck passed. Resetting the
                    // start time means the TestRequest time excludes the QuickCheck round trip. If
                    // reading the file or building the envelope throws, that TestRequest failure
                    // is reported before the QuickCheck event.
                    try
                    {
                        using (StreamReader reader = new StreamReader(this.testRequestFilePath))
                        {
                            testRequest = reader.ReadToEnd();
                        }

                        this.webserviceClientBeginTime = DateTime.Now;

                        this.webserviceClient.SendRequestAsync(
                            this.testRequestMethodName,
                            null,
                            testRequest,
                            new object[] { DiagnoseAction.TestRequest, asyncState[1] });
                    }
                    catch (Exception ex2)
                    {
                        this.OnActionCompleted(
                            new DiagnoseActionCompletedEventArgs(
                                ex2,
                                false,
                                asyncState[1],
                                DiagnoseAction.TestRequest,
                                -1, -1));
                    }

                    this.OnActionCompleted(
                        new DiagnoseActionCompletedEventArgs(
                            ex,
                            e.Cancelled,
                            asyncState[1],
                            DiagnoseAction.QuickCheck,
                            responseTime,
                            e.Error == null ? e.ResponseEnvelope.OuterXml.Length : -1));

                    break;

                case DiagnoseAction.TestRequest:

                    this.OnActionCompleted(
                        new DiagnoseActionCompletedEventArgs(
                            e.Error,
                            e.Cancelled,
                            asyncState[1],
                            DiagnoseAction.TestRequest,
                            responseTime,
                            e.Error == null ? e.ResponseEnvelope.OuterXml.Length : -1));

                    break;
            }
        }

        public void Dispose()
        {
            // Only the two Ping instances are released here.
            this.ipPing.Dispose();
            this.urlPing.Dispose();
        }
    }

    /// <summary>
    /// Tags each reported check; the tag also rides in async user state to route completions.
    /// </summary>
    public enum DiagnoseAction
    {
        PingOnIp,
        PingOnUrl,
        GetRequestOnUrl,
        QuickCheck,
        TestRequest
    }

    /// <summary>
    /// Signature of ActionCompleted handlers.
    /// </summary>
    public delegate void ActionCompletedEventHandler(object sender, DiagnoseActionCompletedEventArgs e);
}
