/*
 * Describes a hardware device: its enabled flag, read-only connected state, name, nest indexes,
 * device count, address and read-only device type.
 */
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface IDevice
{
    bool IsEnabled { get; set; }
    bool IsConnected { get; }
    string? Name { get; set; }
    IReadOnlyList<int> NestIndexes { get; set; }
    uint NumDevices { get; set; }
    int Address { get; set; }
    HardwareDeviceType DeviceType { get; }
}
