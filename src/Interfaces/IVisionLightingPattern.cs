/*
 * Holds a cloneable pattern string with an optional, read-only address.
 */
using System;


namespace IDEA.CommonModels.Interfaces;

public interface IVisionLightingPattern : ICloneable
{
    int? Address { get; }
    string? Pattern { get; set; }
}
