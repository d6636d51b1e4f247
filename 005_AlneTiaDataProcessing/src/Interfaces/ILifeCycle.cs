/*
 * Declares a pair of events that mark the start and the finish of a cycle.
 */
namespace AlneTia.Data.Processing.Interfaces
{
    public interface ILifeCycle<T>
    {
        event SimpleEventHandler<T> StartingCycle;

        event SimpleEventHandler<T> FinishedCycle;
    }
    
}
