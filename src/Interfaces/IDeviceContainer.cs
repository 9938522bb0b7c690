using System.Collections.Generic;
using System.Threading.Tasks;

namespace IDEA.CommonModels.Interfaces;

/// <summary>
/// This contract exposes the live devices built from the serializable device definitions.
/// </summary>
public interface IDeviceContainer
{
    IEnumerable<IDevice> GetDevices();

    /// <summary>
    /// Disconnects current active devices and loads/connects again using the serializable devices definition.
    /// </summary>
    Task ReloadDevicesAsync();
}
