using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Protocol;

namespace IDEA.CommonModels.Connection
{
    /// <summary>
    /// Represents the information needed to connect to a TCP device
    /// </summary>
    /// <param name="IPAddress">The IP Address of the remote end</param>
    /// <param name="Port">The port that the device is listening on</param>
    public record TcpConnectionDescriptor(string IPAddress, ushort Port)
        : IConnectionDescriptor
    {
        /// <inheritdoc />
        public ProtocolType Protocol => ProtocolType.Tcp;

        /// <inheritdoc />
        public string ToConnectionString() => $"{Protocol}://{IPAddress}:{Port}";
    }
}
