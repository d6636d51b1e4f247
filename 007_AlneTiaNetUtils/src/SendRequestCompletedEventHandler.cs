/*
 * Signature of handlers for a client's SendRequestCompleted event.
 */
namespace AlneTia.Net.Utils
{
    public delegate void SendRequestCompletedEventHandler(object sender, SendRequestCompletedEventArgs e);
}
