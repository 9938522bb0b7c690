using System.ComponentModel;

namespace IDEA.CommonModels.Models;

/// <summary>
/// Cancel arguments handed to the Starting callbacks, so they can stop a run before it begins.
/// </summary>
public class TestCancelEventArgs : CancelEventArgs
{
}
