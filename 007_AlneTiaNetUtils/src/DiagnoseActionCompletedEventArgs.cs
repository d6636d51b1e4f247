/*
 * Carries the result of one diagnostic step: which action ran, how long it took in milliseconds
 * and how large the reply was. It also holds the error, cancel flag and caller state of the
 * standard asynchronous completion pattern.
 */
using System;
using System.ComponentModel;

namespace AlneTia.Net.Utils
{
    public class DiagnoseActionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private DiagnoseAction action;
        private long responseTime;
        private long responseSize;

        public DiagnoseActionCompletedEventArgs(
            Exception error,
            Boolean cancelled,
            object userState,
            DiagnoseAction action,
            long responseTime,
            long responseSize) :
            base(error, cancelled, userState)
        {
            this.action = action;
            this.responseTime = responseTime;
            this.responseSize = responseSize;
        }

        public DiagnoseAction Action
        {
            get { return this.action; }
        }

        public long ResponseTime
        {
            get
            {
                // This throws if the step failed or was cancelled, so timing can only be read for
                // a successful step. Action stays readable either way, so a handler can still tell
                // which step failed.
                this.RaiseExceptionIfNecessary();
                return this.responseTime;
            }
        }

        public long ResponseSize
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return this.responseSize;
            }
        }
    }
}
