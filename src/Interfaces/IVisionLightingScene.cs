/*
 * Names a cloneable lighting scene of pattern presets, flagged as holding either percentage or raw
 * values.
 */
using System;
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface IVisionLightingScene : INameData, ICloneable
{
    bool ArePercentageValues { get; }
    IEnumerable<IVisionLightingPattern> Presets { get; }
}
