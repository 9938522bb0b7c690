namespace IDEA.CommonModels;

/// <summary>
/// Enumeration of all Hardware device types supported by this Application.
/// Called by SPHINX.
/// </summary>
public enum HardwareDeviceType
{
    /// <summary>
    /// Default device Type.
    /// </summary>
    Unknown,

    /// <summary>
    /// Veneno IO Board.
    /// </summary>
    Veneno32,

    /// <summary>
    /// Leviathan AC Board.
    /// </summary>
    Leviathan,

    /// <summary>
    /// Aquarius IO Board.
    /// </summary>
    Aquarius,

    /// <summary>
    /// Serial/TCP communication inside a closed enclosure
    /// </summary>
    DarkWizard,

    /// <summary>
    /// Serial/TCP enclosure
    /// </summary>
    EscorpionNaranja,

    /// <summary>
    /// Serial/TCP Barcode Scanner
    /// </summary>
    Scanner,

    /// <summary>
    /// Serial/USB Printer
    /// </summary>
    Printer,

    /// <summary>
    /// USB Spectral Sensor
    /// </summary>
    Spectrum,

    /// <summary>
    /// USB Power supply
    /// </summary>
    Helios,

    /// <summary>
    /// USB Color Sensor
    /// </summary>
    ChromaSense,

    /// <summary>
    /// LAN Electronic Load
    /// </summary>
    Vitrek,

    /// <summary>
    /// GPIB Power Supply
    /// </summary>
    Keysight,

    /// <summary>
    /// LabJack U6 USB Board.
    /// </summary>
    UsbBoard,

    /// <summary>
    /// Renesas Bootloader using a LabJack Device.
    /// </summary>
    Renesas,

    /// <summary>
    /// Sorensen Programmable Power Supply
    /// </summary>
    Sorensen,

    /// <summary>
    /// Yokogawa Programmable Power Supply
    /// </summary>
    Yokogawa,

    /// <summary>
    /// Applied Motion Ethernet Motor
    /// </summary>
    AppliedMotionMotor,

    /// <summary>
    /// Serial/TCP enclosure
    /// </summary>
    SystemSophia,

    /// <summary>
    /// Serial/USB Printer
    /// </summary>
    Auriga,

    /// <summary>
    /// Serial/TCP Hipot Tester.
    /// </summary>
    Hipot,

    /// <summary>
    /// Veneno IO Modules For production lines.
    /// </summary>
    VenenoModules,

    /// <summary>
    /// United Electronic Industries DAQ Board.
    /// </summary>
    Hazard,

    /// <summary>
    /// USB-based IO Board
    /// </summary>
    AquariusBoard,

    /// <summary>
    /// Generic serial/TCP fixture interface
    /// </summary>
    Fixture,

    /// <summary>
    /// ClearPath&#174; servo motors from Teknic&#174;.
    /// </summary>
    ClearPathMotor,

    /// <summary>
    /// Representation of the vision lamp.
    /// </summary>
    VisionLamp,

    /// <summary>
    /// Magnetic field generator.
    /// </summary>
    MagGenerator,

    /// <summary>
    /// Generic serial/TCP interface
    /// </summary>
    GenericUart,

    /// <summary>
    /// <para>Flasher for the Segger family of microcontrollers.</para>
    /// Also runs in simulated mode.
    /// </summary>
    SeggerFlasherProXL,

    /// <summary>
    /// Debugging tool to save and track each command sent.
    /// </summary>
    Mantis,

    /// <summary>
    /// <para>IO Board for the Veneno Application.</para>
    /// Also runs in simulated mode.
    /// </summary>
    Veneno32Pro,

    /// <summary>
    /// Serial/TCP power supply
    /// </summary>
    Hioki,

    /// <summary>
    /// Serial/TCP power supply
    /// </summary>
    Kikusui,

    /// <summary>
    /// Serial/TCP enclosure
    /// </summary>
    RoboCylinder,
    
    /// <summary>
    /// USB Electronic Load
    /// </summary>
    Jupiter,
    
    /// <summary>
    /// Serial/TCP Power Supply
    /// </summary>
    Rigel,
    
    /// <summary>
    /// <para>Flasher for the Segger family of microcontrollers.</para>
    /// Also runs in simulated mode.
    /// </summary>
    SeggerJLinkPro,
    
    /// <summary>
    /// State machine controller (Start/Stop Test, etc.).
    /// </summary>
    StateMachineController
}
