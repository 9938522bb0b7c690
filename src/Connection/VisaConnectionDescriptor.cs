using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Protocol;

namespace IDEA.CommonModels.Connection
{
    /// <summary>Represents the information needed to connect to a VISA device</summary>
    public record VisaConnectionDescriptor : IConnectionDescriptor
    {
        /// <summary>The serial number of the device</summary>
        public string SerialNumber { get; set; }

        /// <summary>Create a new connection descriptor for a VISA device using its serial number</summary>
        /// <param name="serialNumber">The serial number of the device</param>
        public VisaConnectionDescriptor(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        /// <inheritdoc />
        public ProtocolType Protocol => ProtocolType.VISA;

        /// <inheritdoc />
        public string ToConnectionString() => $"{Protocol}://{SerialNumber}";
    }
}
