using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

/// <summary>
/// This is a lighting controller. Conn is its connection text, and Kill ends the connection, unlike
/// SetOffState, which only turns the lights off.
/// </summary>
public interface IVisionLightingDevice : IDevice
{
    string Conn { get; }

    void Connect();
    void Kill();
    void SetOffState();

    /// <summary>
    /// Changes the device lighting levels given the pattern set.
    /// </summary>
    /// <param name="patternSet">Pattern to be applied on the device.</param>
    /// <param name="arePercentageValues">Whether the pattern parameters are in percentage or raw values.</param>
    /// <param name="apliedPatternSet">Resulting pattern.</param>
    /// <returns>Whether the values where correctly updated in the device.</returns>
    bool ApplyPatternSet(IEnumerable<IVisionLightingPattern> patternSet, bool arePercentageValues, out IEnumerable<IVisionLightingPattern> apliedPatternSet);
    /// <summary>
    /// GetAvailableAddresses lists usable addresses, and IsAvailableAddress checks a single address
    /// against them.
    /// </summary>
    IEnumerable<int> GetAvailableAddresses();
    bool IsAvailableAddress(int address);
    /// <summary>
    /// The argument is the address of a deleted pattern, or null when no pattern was deleted.
    /// </summary>
    string GenerateEmptyPatternString(int? deletedPatternAddress);
}
