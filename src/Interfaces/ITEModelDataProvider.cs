/*
 * Returns the current model and reads its parameters by column name, as text or typed.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ITEModelDataProvider
{
    ITEReadableModel GetCurrentModel();

    string ReadModelParameters(string columnName);
    T ReadModelParameters<T>(string columnName);
}
