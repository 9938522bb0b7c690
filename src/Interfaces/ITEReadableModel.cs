/*
 * Exposes a model's read-only id and name.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ITEReadableModel
{
    int Id { get; }
    string Name { get; }
}
