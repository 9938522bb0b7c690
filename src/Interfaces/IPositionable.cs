/*
 * Gives an item a settable integer position.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IPositionable
{
    int Position { get; set; }
}
