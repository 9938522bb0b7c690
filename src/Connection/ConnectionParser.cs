#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Serilog;

using IDEA.CommonModels.Protocol;
using IDEA.Extensions;

#endregion

namespace IDEA.CommonModels.Connection;

public static class ConnectionParser
{
    private const string _localHostStr = "localhost";
    private const string _localhostIP = "127.0.0.1";
    private const string _comPattern = @"COM(\d+)";
    private const string _ipPattern = @"(\d{1,3}\.){3}\d{1,3}";
    private const string _connectionDataPattern = @"([^\:]+)(?:\:\/\/)([\S]+)";

    /// <summary>
    /// Each of the three split-based protocols expects exactly two colon-separated fields.
    /// </summary>
    private const int _tcpConnectionDetailsCount = 2;
    private const int _usbConnectionDetailsCount = 2;
    private const int _rs232ConnectionDetailsCount = 2;

    public static object GetConnectionData(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            throw new ArgumentException($"'{nameof(input)}' cannot be null or whitespace.", nameof(input));
        }

        Match match = Regex.Match(input, _connectionDataPattern);

        if (!match.Success)
        {
            throw new InvalidOperationException("Input string '" + input + "' is not in correct format");
        }

        // With ignoreCase set, "TCP" and "tcp" both parse. Numeric text also parses, and any value
        // outside the five handled members reaches the default arm below and throws.
        if (!Enum.TryParse(match.Groups[1].Value, true, out ProtocolType connectionDataType))
        {
            throw new InvalidCastException("Connection string is not in a correct format: " + input);
        }

        string str = match.Groups[2].Value;

        // The return type is object, so callers must test which descriptor type came back.
        return connectionDataType switch
        {
            ProtocolType.Tcp     => GetTcpDescriptor(str),
            ProtocolType.Rs232   => GetRs232Descriptor(str),
            ProtocolType.UsbHid  => GetUsbDescriptor(str),
            ProtocolType.VISA    => GetVisaDescriptor(str),
            ProtocolType.EthIP   => GetEthIPDescriptor(str),
            _                    => throw new InvalidOperationException($"Connection data type '{connectionDataType}' not recognized"),
        };
    }

    #region Private Methods

    private static EthernetIPConnectionDescriptor GetEthIPDescriptor(string connectionDetails)
    {
        if (connectionDetails is null)
        {
            throw new ArgumentNullException(nameof(connectionDetails));
        }

        if (string.IsNullOrEmpty(connectionDetails))
        {
            throw new ArgumentNullException(nameof(connectionDetails));
        }

        // The whole details string goes to the descriptor without further parsing.
        return new EthernetIPConnectionDescriptor(connectionDetails);
    }

    private static VisaConnectionDescriptor GetVisaDescriptor(string connectionDetails)
    {
        if (connectionDetails is null)
        {
            throw new ArgumentNullException(nameof(connectionDetails));
        }

        if (string.IsNullOrEmpty(connectionDetails))
        {
            throw new ArgumentNullException(nameof(connectionDetails));
        }

        return new VisaConnectionDescriptor(connectionDetails);
    }

    private static TcpConnectionDescriptor GetTcpDescriptor(string parametersStr)
    {
        if (parametersStr is null)
        {
            throw new ArgumentNullException(nameof(parametersStr));
        }

        List<string> details = parametersStr.Split(':').ToList();

        if (details.Count != _tcpConnectionDetailsCount)
        {
            throw new ArgumentOutOfRangeException(nameof(parametersStr), details.Count, $"More or less connection parameters than expected. Exp: {_tcpConnectionDetailsCount}, " +
                $"Rcvd: {details.Count}");
        }

        string ip = details[0].Trim();
        string port = details[1].Trim();

        if (string.Compare(ip, _localHostStr, StringComparison.OrdinalIgnoreCase) == 0)
        {
            ip = _localhostIP;
        }
        else
        {
            // The regex checks for a dotted run of four digit groups. A plain host name such as
            // "server" fails it.
            if (!Regex.IsMatch(ip, _ipPattern))
            {
                throw new ArgumentException("Ip \"" + ip + "\" is not valid", nameof(parametersStr));
            }
        }

        // The parsed integer is range-checked below so that the ushort cast cannot wrap.
        if (!port.TryParse(out int portValue))
        {
            throw new ArgumentException("Could not parse TCP port \"" + port + "\" to an integer value.", nameof(parametersStr));
        }

        // For example, a port of 70000 is rejected here.
        if (portValue is < 0 or > ushort.MaxValue)
        {
            throw new ArgumentException("TCP port value must be in the range [0, 65535]", nameof(parametersStr));
        }

        return new TcpConnectionDescriptor(ip, (ushort)portValue);

    }

    private static UsbConnectionDescriptor GetUsbDescriptor(string parametersStr)
    {
        // The USB details are "addr:N" or "sn:serial". The first field is trimmed and lowercased
        // to pick the builder, and each builder reads the second field.
        List<string> details = parametersStr.Split(':').ToList();

        if (details.Count != _usbConnectionDetailsCount)
        {
            throw new ArgumentException($"More or less connection parameters than expected. Exp: {_usbConnectionDetailsCount}, Rcvd: {details.Count}", nameof(parametersStr));
        }

        string type = details[0];

        return type.Trim().ToLower() switch
        {
            @"addr"  => GetAddressUsbDescriptor(details),
            @"sn"    => GetSNUsbDescriptor(details),
            _        => throw new ArgumentException("Connection type \"" + type + "\" is not valid.", nameof(parametersStr)),
        };
    }

    private static UsbConnectionDescriptor GetSNUsbDescriptor(List<string> parametersStr)
    {
        // The serial number is only trimmed, with no further check here.
        string sn = parametersStr[1].Trim();

        return new UsbSNConnectionDescriptor(sn);
    }

    private static UsbConnectionDescriptor GetAddressUsbDescriptor(List<string> parametersStr)
    {
        string addr = parametersStr[1].Trim();

        if (!addr.TryParse(out int addrValue))
        {
            throw new ArgumentException("Could not parse USB address \"" + addr + "\" to an integer value.", nameof(parametersStr));
        }

        // The range 0 to 255 keeps the byte cast exact, so "addr:300" throws.
        if (addrValue is < 0 or > byte.MaxValue)
        {
            throw new ArgumentException($"USB Address must be in the range of [0, 255]", nameof(parametersStr));
        }

        return new UsbAddrConnectionDescriptor((byte)addrValue);
    }

    /// <summary>
    /// The RS232 details are "port:baud", for example "COM3:9600". The port is trimmed and must be
    /// either the auto-port keyword recognized by IsAutoPort or "COM" plus digits in any case. The
    /// keyword case is logged.
    /// </summary>
    private static Rs232ConnectionDescriptor GetRs232Descriptor(string parametersStr)
    {
        List<string> details = parametersStr.Split(':').ToList();

        if (details.Count != _rs232ConnectionDetailsCount)
        {
            throw new ArgumentException($"More or less connection parameters than expected. Exp: {_rs232ConnectionDetailsCount}, Rcvd: {details.Count}", nameof(parametersStr));
        }

        string com = details[0].Trim();
        bool isAutoPort = Rs232ConnectionDescriptor.IsAutoPort(com);

        if (isAutoPort)
        {
            Log.Information("Auto port keyword detected ({AutoPortKeyword}) for RS232 connection descriptor.", Rs232ConnectionDescriptor.AutoComPort);
        }

        if (!isAutoPort && !Regex.IsMatch(com, _comPattern, RegexOptions.IgnoreCase))
        {
            throw new ArgumentException("COM string is not in valid format: \"" + com + "\"", nameof(parametersStr));
        }

        // The baud rate is neither trimmed nor range-checked here. Any integer the TryParse
        // extension accepts is passed on.
        string baudrate = details[1];

        if (!baudrate.TryParse(out int baudrateValue))
        {
            throw new ArgumentException("Could not parse USB address to an integer value.", nameof(parametersStr));
        }

        return new Rs232ConnectionDescriptor(com, baudrateValue);
    }

    #endregion
}
