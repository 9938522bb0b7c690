/*
 * Lists the connection protocols that a connection descriptor can report.
 */
namespace IDEA.CommonModels.Protocol;

public enum ProtocolType
{
    Tcp,    
    UsbHid, 
    Rs232,
    VISA,
    EthIP
}
