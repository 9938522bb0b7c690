/*
 * Describes a connection by its protocol and renders it as a connection string.
 */
using IDEA.CommonModels.Protocol;

namespace IDEA.CommonModels.Interfaces;

public interface IConnectionDescriptor
{
    ProtocolType Protocol { get; }
    string ToConnectionString();
}
