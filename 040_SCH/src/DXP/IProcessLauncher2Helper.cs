/*
 * Passes a get-state callback for a named process, which may be null, to the launcher as an
 * object.
 */
namespace DXP;

public static class IProcessLauncher2Helper
{
    extension(IProcessLauncher2 processlauncher2Intf)
    {
        public void SetCommandGetStateCallback(string argProcess, ICommandGetState? argGetStateCallback)
        {
            object i = argGetStateCallback;
            processlauncher2Intf.SetCommandGetStateCallback(argProcess, i);
        }
    }
}
