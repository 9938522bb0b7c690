/*
 * Sends awaitable notifications when one nest or all nests start, each with cancellable event
 * arguments, and when they finish with their results.
 */
using IDEA.CommonModels.Models;
using System.Threading.Tasks;

namespace IDEA.CommonModels.Interfaces.Tests;

public interface ITestNotification
{
    Task OnNestStarting(int nest, TestCancelEventArgs cancelEvent);
    Task OnAllNestsStarting(TestCancelEventArgs cancelEvent);
    Task OnNestFinished(int nest, bool result);
    Task OnAllNestsFinished(bool globalResult);
}
