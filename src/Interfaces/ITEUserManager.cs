/*
 * Creates, removes, lists and updates users, with a separate call that saves the pending context
 * changes.
 */
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface ITEUserManager
{
    void CreateIUser(ITEUser newUser);
    void RemoveIUser(int userId);
    List<ITEUser> GetUsers();
    void UpdateUserData(ITEUser newUserData);
    void SaveContextChanges();
}
