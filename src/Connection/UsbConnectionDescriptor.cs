using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Protocol;

namespace IDEA.CommonModels.Connection
{
    /// <summary>Represents the information needed to connect to a USB device</summary>
    public abstract record UsbConnectionDescriptor : IConnectionDescriptor
    {
        /// <inheritdoc />
        public abstract string ToConnectionString();

        /// <inheritdoc />
        public ProtocolType Protocol => ProtocolType.UsbHid;
    }
}
