/*
 * Checks that tester definitions trim their inputs and reject blank values. Equality between
 * transport and panel testers compares name and production line only, case-sensitively, and
 * ignores the serial number.
 */
using IDEA.CommonModels.TestRuns;
using IDEA.CommonModels.TestRuns.Panel;
using IDEA.CommonModels.TestRuns.Transport;

namespace IDEA.CommonModels.Tests;

public class TesterDefinitionTests
{
    [Fact]
    public void TesterDefinitions_TrimAndCompareByNameAndLine()
    {
        // TesterDefinition takes name, line, serial. The transport and panel types take name,
        // serial, line, as the tuple below shows.
        var tester = new TesterDefinition(" ICT-1 ", " Line 3 ", " SN-9 ");
        var transport = new TransportTesterDefinition(tester);

        Assert.Equal(("ICT-1", "SN-9", "Line 3"), (transport.Name, transport.SerialNumber, transport.ProductionLine));
        // The serial differs and the name has a trailing space, yet after trimming they are equal.
        Assert.True(transport.Equals(new PanelTester("ICT-1 ", "other serial", "Line 3")));
        // Name comparison is case-sensitive.
        Assert.False(transport.Equals(new PanelTester("ict-1", "SN-9", "Line 3")));
        Assert.Equal(new PanelTester("A", "B", "C"), new PanelTester("A", "B", "C"));
    }

    [Fact]
    public void TesterDefinitions_RejectBlankValues()
    {
        Assert.Throws<ArgumentException>(() => new TesterDefinition("ICT-1", "Line 3", " "));
        // A null value throws exactly ArgumentException, because Assert.Throws does not accept
        // derived types.
        Assert.Throws<ArgumentException>(() => new TransportTesterDefinition("ICT-1", "SN-9", null));
        Assert.Throws<ArgumentNullException>(() => new TransportTesterDefinition(null));
        // Equals with null throws instead of returning false.
        Assert.Throws<ArgumentNullException>(() => new TransportTesterDefinition("A", "B", "C").Equals(null));
    }
}
