/*
 * Supplies a password held as a SecureString instead of a plain string.
 */
using System.Security;

namespace IDEA.CommonModels.Interfaces;

public interface IPasswordProvider
{
    SecureString Password { get; }
}
