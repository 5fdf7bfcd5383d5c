/*
 * Passes typed internal options, which may be null, to IClient2.SetInternalOptions as an object.
 */
namespace DXP;

public static class IClient2Helper
{
    extension(IClient2 client2Intf)
    {
        public void SetInternalOptions(IInternalOptions? argValue)
        {
            object i = argValue;
            client2Intf.SetInternalOptions(i);
        }
    }
}
