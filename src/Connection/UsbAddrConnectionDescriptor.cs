using IDEA.CommonModels.Protocol;

namespace IDEA.CommonModels.Connection
{
    /// <summary>Identifies a USB device using its assigned address</summary>
    public record UsbAddrConnectionDescriptor : UsbConnectionDescriptor
    {
        /// <summary>The assigned address of the device</summary>
        public byte Address { get; set; }

        /// <summary>Create a new connection descriptor for a USB device using its address</summary>
        /// <param name="address">The assigned address of the device</param>
        public UsbAddrConnectionDescriptor(byte address)
        {
            Address = address;
        }

        /// <inheritdoc />
        public override string ToConnectionString() => $"{ProtocolType.UsbHid}://Addr:0x{Address:X2}";
    }
}
