/*
 * Carries the result of one asynchronous SOAP send: the envelope sent, the envelope received, and
 * the error, cancel flag and caller state.
 */
using System;
using System.ComponentModel;
using Microsoft.Web.Services3;

namespace AlneTia.Net.Utils
{
    public class SendRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        private SoapEnvelope requestEnvelope;
        private SoapEnvelope responseEnvelope;

        public SendRequestCompletedEventArgs(
            Exception error,
            Boolean cancelled,
            object userState,
            SoapEnvelope requestEnvelope,
            SoapEnvelope responseEnvelope) :
            base(error, cancelled, userState)
        {
            this.requestEnvelope = requestEnvelope;
            this.responseEnvelope = responseEnvelope;
        }

        public SoapEnvelope RequestEnvelope
        {
            get { return this.requestEnvelope; }
        }

        public SoapEnvelope ResponseEnvelope
        {
            // Reading the response throws if the send failed or was cancelled. RequestEnvelope
            // stays readable, but it is null when a raw-XML send failed to start.
            get
            {
                this.RaiseExceptionIfNecessary();
                return this.responseEnvelope;
            }
        }

    }
}
