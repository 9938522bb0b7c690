using Serilog;
using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Protocol;
using System;

namespace IDEA.CommonModels.Connection
{
    /// <summary>
    /// Represents the information needed to connect to a serial device
    /// </summary>
    public record Rs232ConnectionDescriptor : IConnectionDescriptor
    {
        /// <summary>
        /// Compared ignoring case by IsAutoPort.
        /// </summary>
        public const string AutoComPort = "AUTO";

        /// <summary>The serial port, e.g. "COM3"</summary>
        public string COMPort { get; init; }

        /// <summary>Flag to determine if it's AUTO - last port that reported successful mapping</summary>
        public bool HasAutoPort { get; init; }

        /// <summary>Preconfigured baudrate for configuration</summary>
        public int Baudrate { get; init; }

        /// <summary>Creates a new connection for a serial device</summary>
        /// <param name="comPort">The serial port, e.g. "COM3".</param>
        /// <param name="baudrate">The target baudrate for the communication</param>
        public Rs232ConnectionDescriptor(string comPort, int baudrate)
        {
            // Null is rejected here because IsAutoPort calls Equals on the value and would throw
            // NullReferenceException instead. The error is logged before the throw.
            if (string.IsNullOrEmpty(comPort))
            {
                Log.Error("COM port cannot be null or empty");
                throw new ArgumentException("COM port cannot be null or empty", nameof(comPort));
            }

            var isAutoPort = IsAutoPort(comPort);
            HasAutoPort = isAutoPort;
            COMPort = isAutoPort ? string.Empty : comPort;
            Baudrate = baudrate;
        }

        /// <inheritdoc />
        public ProtocolType Protocol => ProtocolType.Rs232;

        /// <inheritdoc />
        public string ToConnectionString() => $"{Protocol}://{(HasAutoPort ? AutoComPort : COMPort)}:{Baudrate}";

        /// <summary>Basic sanity check if the given COM port is AUTO (ignore-case)</summary>
        /// <param name="comPort">Value to check</param>
        /// <returns> <see langword="true"/> if the value given from <paramref name="comPort"/> is equal to "AUTO" or <see langword="false"/> otherwise. </returns>
        public static bool IsAutoPort(string comPort) => comPort.Equals(AutoComPort, StringComparison.OrdinalIgnoreCase);
    }
}
