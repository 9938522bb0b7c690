/*
 * Holds the read-only serializable definition of a hardware device: id, name, enabled flag, nest
 * indexes, connection string, type and keyed data.
 */
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface IHardwareSerializableDescriptor
{
    int Id { get; }
    string Name { get; }
    bool Enabled { get; }
    List<int> NestIndexes { get; }
    string ConnectionStr { get; }
    HardwareDeviceType DeviceType { get; }
    Dictionary<string, object> Data { get; }
}
