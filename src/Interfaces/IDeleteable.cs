/*
 * Gives an item a settable flag that marks it as deleted.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IDeleteable
{
    bool IsDeleted { get; set; }
}
