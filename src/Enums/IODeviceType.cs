namespace IDEA.CommonModels.Enums;

/// <summary>
/// Members have no explicit numbers, so each value is its position from zero, and inserting or
/// reordering shifts every later value. Jupiter here is unrelated to Jupiter in HardwareDeviceType.
/// </summary>
public enum IODeviceType
{
    /// <summary>
    /// USB Generic IO Board.
    /// </summary>
    Ampi,

    /// <summary>
    /// USB Current Sensor IO Board.
    /// </summary>
    Uirary,

    /// <summary>
    /// USB Electronic Load.
    /// </summary>
    Curare,

    /// <summary>
    /// Compact USB 3-channel current source board with reflective memory.
    /// </summary>
    Prometheus,
    
    /// <summary>
    /// Versatile 2-channel power source board.
    /// </summary>
    FalconSource,
    
    /// <summary>
    /// Versatile 2-channel power sink board.
    /// </summary>
    FalconSink,
    
    /// <summary>
    /// USB Generic IO Board.
    /// </summary>
    GreenScorpion,
    
    /// <summary>
    /// More integrated USB V30 Generic IO Board.
    /// </summary>
    V32Pro,
    
    /// <summary>
    /// Digital Electronic Load.
    /// </summary>
    Jupiter,
    
    /// <summary>
    /// Multi-functional board for current sensing, DC input and remote relays control.
    /// </summary>
    AurigaRev2,
    
    /// <summary>
    /// Other generic IO Device type.
    /// </summary>
    Other
}
