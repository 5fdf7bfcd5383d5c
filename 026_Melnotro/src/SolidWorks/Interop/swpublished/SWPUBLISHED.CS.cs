/*
 * Declares the add-in interface through which the host connects to and disconnects from the
 * add-in.
 */
namespace SolidWorks.Interop.swpublished
{
    #region Interfaces

    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable-only interface, so the order ConnectToSW then
    /// DisconnectFromSW fixes their slots and must not change.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("DA306A0D-EAC5-4406-8610-B1DA805D9270"), System.Runtime.InteropServices.TypeIdentifier(), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISwAddin
    {
        /// <summary>
        /// ThisSW arrives as an IDispatch object and must be cast before use; Cookie is an int
        /// passed in alongside it.
        /// </summary>
        bool ConnectToSW([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ThisSW, [System.Runtime.InteropServices.In] int Cookie);

        bool DisconnectFromSW();
    }

    #endregion
}
