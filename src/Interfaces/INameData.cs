/*
 * Gives an item a settable name that user and rename APIs build on.
 */
namespace IDEA.CommonModels.Interfaces;

public interface INameData
{
    string Name { get; set; }
}
