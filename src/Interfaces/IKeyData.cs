/*
 * Gives an item a settable integer Id that serves as its key.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IKeyData
{
    int Id { get; set; }
}
