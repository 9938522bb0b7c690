/*
 * Declares running an action either directly or through a dispatcher, with an optional
 * cancellation token that defaults to null.
 */
using System;
using System.Threading;

namespace IDEA.CommonModels.Interfaces.Dispatching;

public interface IDispatcherApplicator
{
    void RunConditionally(Action action, bool useDispatcher, CancellationToken? cancellationToken = default);
    void Invoke(Action action, CancellationToken? cancellationToken = default);
}
