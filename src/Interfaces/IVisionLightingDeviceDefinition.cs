/*
 * Defines a lighting controller by its name, connection, control type and device count.
 */
using System;

namespace IDEA.CommonModels.Interfaces;

public interface IVisionLightingDeviceDefinition
{
    int DeviceCount { get; }
    string Name { get; }
    string Conn { get; }
    LightingControlType Type { get; }
}
