using IDEA.CommonModels.Connection;

namespace IDEA.CommonModels.Tests;

public class ConnectionParserTests
{
    [Fact]
    public void GetConnectionData_ReadsTcpAndWritesItBack()
    {
        // Assert.IsType both checks the runtime type and returns the cast descriptor. "localhost"
        // is expected to come back as the loopback address, so the rebuilt string differs from the
        // input.
        var descriptor = Assert.IsType<TcpConnectionDescriptor>(ConnectionParser.GetConnectionData("Tcp://localhost:5025"));

        Assert.Equal("127.0.0.1", descriptor.IPAddress);
        Assert.Equal(5025, descriptor.Port);
        Assert.Equal("Tcp://127.0.0.1:5025", descriptor.ToConnectionString());
        // 65535 is the largest TCP port, the top of the accepted range.
        Assert.Equal("Tcp://127.0.0.1:65535", ((TcpConnectionDescriptor)ConnectionParser.GetConnectionData("Tcp://localhost:65535")).ToConnectionString());
    }

    [Theory]
    [InlineData("Rs232://COM3:9600")]
    [InlineData("Rs232://AUTO:9600")]
    [InlineData("UsbHid://Addr:0x0A")]
    [InlineData("UsbHid://SN:AB123")]
    [InlineData("VISA://GPIB0::5::INSTR")]
    [InlineData("EthIP://192.168.1.20")]
    public void GetConnectionData_EachProtocolRoundTrips(string connection)
    {
        // Each inline case casts to the common descriptor interface, so one check covers the round
        // trip for every protocol listed.
        var descriptor = (Interfaces.IConnectionDescriptor)ConnectionParser.GetConnectionData(connection);

        Assert.Equal(connection, descriptor.ToConnectionString());
    }

    [Fact]
    public void GetConnectionData_ReadsUsbAddressInDecimalAndAutoPort()
    {
        // The protocol and keyword are matched ignoring case. A USB address with no "0x" prefix is
        // read as decimal, so "10" gives 10, not 16.
        var usb = Assert.IsType<UsbAddrConnectionDescriptor>(ConnectionParser.GetConnectionData("usbhid://ADDR:10"));
        var serial = Assert.IsType<Rs232ConnectionDescriptor>(ConnectionParser.GetConnectionData("RS232://auto:115200"));

        Assert.Equal(10, usb.Address);
        Assert.True(serial.HasAutoPort);
        Assert.Equal(string.Empty, serial.COMPort);
        Assert.Equal(115200, serial.Baudrate);
    }

    /// <summary>
    /// Each row pairs an input with the exception it must raise: blank text, no separator, an
    /// unknown protocol, a missing port, a host other than localhost, a non-numeric or negative
    /// port, a USB address above a byte, an unknown USB keyword, and a bad serial port or baud
    /// rate.
    /// </summary>
    [Theory]
    [InlineData(" ", typeof(ArgumentException))]
    [InlineData("no separator", typeof(InvalidOperationException))]
    [InlineData("Ftp://host:21", typeof(InvalidCastException))]
    [InlineData("Tcp://127.0.0.1", typeof(ArgumentOutOfRangeException))]
    [InlineData("Tcp://myhost:80", typeof(ArgumentException))]
    [InlineData("Tcp://127.0.0.1:port", typeof(ArgumentException))]
    [InlineData("Tcp://127.0.0.1:-1", typeof(ArgumentException))]
    [InlineData("UsbHid://Addr:256", typeof(ArgumentException))]
    [InlineData("UsbHid://Id:5", typeof(ArgumentException))]
    [InlineData("Rs232://LPT1:9600", typeof(ArgumentException))]
    [InlineData("Rs232://COM1:fast", typeof(ArgumentException))]
    public void GetConnectionData_RejectsMalformedInput(string connection, Type exceptionType)
    {
        Assert.Throws(exceptionType, () => ConnectionParser.GetConnectionData(connection));
    }
}
