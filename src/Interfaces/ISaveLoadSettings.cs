/*
 * Exposes a settings header together with asynchronous load and save operations.
 */
using System.Threading.Tasks;

namespace IDEA.CommonModels.Interfaces;

public interface ISaveLoadSettings
{
    string Header { get; }
    Task LoadDataTask();
    Task SaveDataTask();
}
