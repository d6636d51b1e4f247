using System;
using System.Threading;

namespace AlneTia.Data.Import.Service
{
    /// <summary>
    /// This class can be used to invoke any method within a limited amount of time.
    /// </summary>
    public class TimedOperation
    {
        /// <summary>
        /// This method is passed to the thread running the delegate.
        /// </summary>
        private class Operation
        {
            /// <summary>
            /// The fields are volatile because they are written on one thread and read on the
            /// other.
            /// </summary>
            public volatile Delegate Method;
            public volatile object[] Parameters;

            public volatile Exception Exception;
            public volatile object Result;

            public void Run()
            {
                try
                {
                    Result = Method.DynamicInvoke(Parameters);
                }
                catch (ThreadAbortException)
                {
                    // A thread abort is rethrown instead of being stored, so a timed-out run does
                    // not leave behind an Exception that looks like an ordinary failure.
                    throw;
                }
                catch (Exception e)
                {
                    // The failure is stored here and thrown again on the calling thread by Invoke.
                    Exception = e;
                }
            }
        }

        /// <summary>
        /// Invokes a delegate method with the specified parameters within a specified amount of time.
        /// </summary>
        /// <param name="time">The maximum allowed execution time.</param>
        /// <param name="method">The method to be executed.</param>
        /// <param name="parameters">The parameters to be passed to the method.</param>
        /// <returns>The method's return object.</returns>
        public static object Invoke(TimeSpan time, Delegate method, params object[] parameters)
        {
            if (method == null) throw new ArgumentNullException("method");

            Operation operation = new Operation { Method = method, Parameters = parameters };
            // The thread is marked background so a hung operation cannot keep the process alive.
            Thread operationThread = new Thread(operation.Run) { IsBackground = true };
            operationThread.Start();

            // A zero or negative time means there is no limit: the timed Join is skipped and the
            // untimed Join below waits as long as needed.
            if (time.TotalSeconds > 0 && !operationThread.Join(time))
            {
                operationThread.Abort();
                throw new TimeoutException(string.Format("Given work time of {0} seconds has passed.", time.TotalSeconds));
            }

            // Waits for completion so that Result and Exception are final before they are read.
            operationThread.Join();

            // The stored exception is thrown again from here, so its stack trace begins at this
            // line.
            if (operation.Exception != null) throw operation.Exception;

            return operation.Result;
        }
    }
}
