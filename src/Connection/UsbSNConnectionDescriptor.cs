using IDEA.CommonModels.Protocol;

namespace IDEA.CommonModels.Connection
{
    /// <summary>Identifies a USB device using its serial number</summary>
    public record UsbSNConnectionDescriptor : UsbConnectionDescriptor
    {
        /// <summary>The serial number of the device</summary>
        public string SerialNumber { get; set; }

        /// <summary>Create a new connection descriptor for a USB device using its serial number</summary>
        /// <param name="serialNumber">The serial number of the device</param>
        public UsbSNConnectionDescriptor(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        /// <inheritdoc />
        public override string ToConnectionString() => $"{ProtocolType.UsbHid}://SN:{SerialNumber}";
    }
}
