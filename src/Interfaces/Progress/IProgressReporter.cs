/*
 * Reports progress as a determinate percentage or an indeterminate message, turns cancellation on
 * or off, and closes the reporter.
 */
namespace IDEA.CommonModels.Interfaces.Progress;

public interface IProgressReporter
{
    void Determinate(string message, int percentage);
    void DeterminateAuto(string message, int percentage);
    void Indeterminate(string message);
    void Close();
    void SetCanCancel(bool enable);
}
