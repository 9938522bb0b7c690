using System;
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.TestRuns;

/// <summary>
/// Tester definition including name, location (production line), and the S/N of the tester
/// </summary>
public class TesterDefinition : ITesterDefinition
{
    /// <summary>
    /// Name of the tester
    /// </summary>
    public string Name { get; init; }

    /// <summary>
    /// The S/N of the tester
    /// </summary>
    public string SerialNumber { get; init; }

    /// <summary>
    /// The location of tester - should be a production line number
    /// </summary>
    public string ProductionLine { get; init; }

    /// <summary>
    /// Default ctor
    /// </summary>
    public TesterDefinition()
    { }

    /// <summary>
    /// Initializes new instance of <see cref="TesterDefinition"/>
    /// </summary>
    /// <param name="name">Aggregate name</param>
    /// <exception cref="ArgumentException"></exception>
    public TesterDefinition(string name, string productionLine, string serialNumber)
    {
        // All three values are required; each is checked before any is assigned, so a failing call
        // leaves no partly set instance.
        if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException($"'{nameof(name)}' cannot be null or empty", nameof(name));
        if (string.IsNullOrWhiteSpace(serialNumber)) throw new ArgumentException($"'{nameof(serialNumber)}' cannot be null or empty", nameof(serialNumber));
        if (string.IsNullOrWhiteSpace(productionLine)) throw new ArgumentException($"'{nameof(productionLine)}' cannot be null or empty", nameof(productionLine));

        // Stored values are trimmed, so " Line 3 " and "Line 3" produce the same ProductionLine.
        Name = name.Trim();
        SerialNumber = serialNumber.Trim();
        ProductionLine = productionLine.Trim();
    }
}
