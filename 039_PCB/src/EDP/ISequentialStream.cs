using System.Runtime.InteropServices;

namespace EDP
{
    /// <summary>
    /// Base of IStream; no file declared it and no caller uses a member of its own.
    /// </summary>
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISequentialStream
    {
    }
}
