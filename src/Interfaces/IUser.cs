/*
 * Describes a user by a settable id, password and name.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IUser : INameData
{
    int Id { get; set; }
    string Password { get; set; }
}
