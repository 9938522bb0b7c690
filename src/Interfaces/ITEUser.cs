/*
 * Adds a settable access level to a user that already has an id, a password and a name.
 */
using IDEA.CommonModels.Models;

namespace IDEA.CommonModels.Interfaces;

public interface ITEUser : IUser, INameData
{
    WorkerUserLevel AccessLevel { get; set; }
}
