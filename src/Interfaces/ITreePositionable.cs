/*
 * Adds a settable position and id to a groupable tree item.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ITreePositionable : ITreeGroupable
{
    int Position { get; set; }
    int Id { get; set; }
}
