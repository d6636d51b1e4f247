/*
 * Declares a begin call and an end call that bracket a transaction.
 */
namespace AlneTia.Data.Processing.Interfaces
{
    public interface ITransactable
    {
        void BeginTransaction();

        void EndTransaction();
    }
}
