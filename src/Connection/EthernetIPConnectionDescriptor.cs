using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Protocol;

namespace IDEA.CommonModels.Connection
{
    /// <summary>
    /// Represents the data for EtherNetIP connection over TCP
    /// </summary>
    /// <param name="IPAddress">The IP Address of the remote end</param>
    public record EthernetIPConnectionDescriptor(string IPAddress)
        : IConnectionDescriptor
    {
        /// <inheritdoc />
        public ProtocolType Protocol => ProtocolType.EthIP;

        /// <inheritdoc />
        public string ToConnectionString() => $"{Protocol}://{IPAddress}";
    }
}
