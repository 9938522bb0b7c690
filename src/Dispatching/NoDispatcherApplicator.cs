/*
 * Dispatcher applicator that runs each action at once on the calling thread, ignoring both the
 * cancellation token and the useDispatcher flag.
 */
using System;
using System.Threading;
using IDEA.CommonModels.Interfaces.Dispatching;

namespace IDEA.CommonModels.Dispatching
{
    public class NoDispatcherApplicator : IDispatcherApplicator
    {
        public void Invoke(Action action, CancellationToken? cancellationToken = null)
        {
            action();
        }

        public void RunConditionally(Action action, bool useDispatcher, CancellationToken? cancellationToken = null)
        {
            action();
        }
    }
}
