using System;
using System.Runtime.Serialization;
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.TestRuns.Transport;

/// <summary>
/// Provides a set of properties and methods for DTO'ization for client-server transport of an instance
/// of <see cref="ITesterDefinition"/> with use of Windows Communication Foundation.
/// </summary>
[DataContract]
public class TransportTesterDefinition : ITesterDefinition, IEquatable<ITesterDefinition>
{
    /// <summary>
    /// Tester Name
    /// </summary>
    [DataMember]
    public virtual string Name { get; set; }

    /// <summary>
    /// Tester S/N
    /// </summary>
    [DataMember]
    public virtual string SerialNumber { get; set; }

    /// <summary>
    /// Tester Location (i.e. Line 3)
    /// </summary>
    [DataMember]
    public virtual string ProductionLine { get; set; }

    /// <summary>
    /// Default ctor.
    /// </summary>
    public TransportTesterDefinition()
    { }

    /// <summary>
    /// Initializes new instance of <see cref="TransportTesterDefinition"/>
    /// </summary>
    /// <exception cref="ArgumentNullException">
    /// Thrown when <paramref name="basedOn"/> is <c>null</c>.</exception>
    public TransportTesterDefinition(ITesterDefinition basedOn)
    {
        // Null is rejected here because Initialize would otherwise fail on the first property read
        // with a NullReferenceException.
        if (basedOn == null) throw new ArgumentNullException(nameof(basedOn));
        Initialize(name: basedOn.Name, serialNumber: basedOn.SerialNumber, productionLine: basedOn.ProductionLine);
    }

    /// <summary>
    /// Initializes a new instance of <see cref="TransportTesterDefinition"/>
    /// </summary>
    public TransportTesterDefinition(string name, string serialNumber, string productionLine)
    {
        Initialize(name: name, serialNumber: serialNumber, productionLine: productionLine);
    }

    /// <summary>
    /// Shared by both constructors so the same whitespace checks and trimming apply however the
    /// instance is built; the parameterless constructor skips them entirely.
    /// </summary>
    private void Initialize(string name, string serialNumber, string productionLine)
    {
        if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException($"'{nameof(name)}' cannot be null or empty", nameof(name));
        if (string.IsNullOrWhiteSpace(serialNumber)) throw new ArgumentException($"'{nameof(serialNumber)}' cannot be null or empty", nameof(serialNumber));
        if (string.IsNullOrWhiteSpace(productionLine)) throw new ArgumentException($"'{nameof(productionLine)}' cannot be null or empty", nameof(productionLine));

        Name = name.Trim();
        SerialNumber = serialNumber.Trim();
        ProductionLine = productionLine.Trim();
    }

    /// <inheritdoc />
    public bool Equals(ITesterDefinition other)
    {
        // A null argument throws rather than returning false, so callers must check for null
        // before comparing.
        if (other == null) throw new ArgumentNullException(nameof(other));

        // Equality uses only Name and ProductionLine, ordinal-insensitive to surrounding
        // whitespace but culture-sensitive and case-sensitive; SerialNumber is ignored, so two
        // testers with different serial numbers on the same line with the same name compare equal.
        // A null Name on either side throws.
        if (string.Compare(other.Name.Trim(), Name.Trim()) == 0
            && string.Compare(other.ProductionLine.Trim(), ProductionLine.Trim()) == 0)
        {
            return true;
        }
        return false;
    }
}
