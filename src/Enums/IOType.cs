/*
 * Enumerates I/O kinds: digital and analog inputs, relay, MOSFET sink and source; Unset is the
 * zero default.
 */
namespace IDEA.CommonModels.Enums;

public enum IOType
{
    Unset,
    DigitalInput,
    AnalogInput,
    Relay,
    MosfetSink,
    MosfetSource
}
