// Plain stand-in for the SOLIDWORKS add-in contract (namespace SolidWorks.Interop.swpublished), as 026 embeds it: the
// host calls ConnectToSW with itself and the add-in's cookie when it loads the add-in, DisconnectFromSW when it unloads it.
namespace SolidWorks.Interop.swpublished
{
    public interface ISwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);

        bool DisconnectFromSW();
    }
}
