using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Each getter returns one section of the manufacturing data as an untyped object, such as
    /// IPCB_ManufacturingInfo_Board or IPCB_ManufacturingInfo_Assembly.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo
    {
        /// <summary>
        /// Gets the board informations.
        /// </summary>
        [DispId(522533)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBoardInfo();

        /// <summary>
        /// Gets the layer stack informations.
        /// </summary>
        [DispId(522534)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLayerStackInfo();

        /// <summary>
        /// Gets the silk informations.
        /// </summary>
        [DispId(522535)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSilkInfo();

        /// <summary>
        /// Gets the holes informations.
        /// </summary>
        [DispId(522536)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetHolesInfo();

        /// <summary>
        /// Gets the clearance informations.
        /// </summary>
        [DispId(522537)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetClearanceInfo();

        /// <summary>
        /// Gets the assembly informations.
        /// </summary>
        [DispId(522538)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAssemblyInfo();

        /// <summary>
        /// Returns the design specs section as an untyped object.
        /// </summary>
        [DispId(523352)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDesignSpecs();
    }
}
