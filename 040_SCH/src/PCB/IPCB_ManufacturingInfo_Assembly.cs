using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// The int arguments select a package kind or a pitch kind, and each call returns a count of
    /// components rather than a size.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_Assembly
    {
        /// <summary>
        /// Gets the amount of components that belongs to to the specified package kind.
        /// Returns the number of components.
        /// </summary>
        [DispId(522513)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetAssemblyPackageKindCount(
            int argPackageKind);

        /// <summary>
        /// Gets the amount of pitch that belongs to the specified pitch kind.
        /// Returns the number of pitches for the specified kind.
        /// </summary>
        [DispId(522514)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetAssemblyPitch(
            int argPitchKind);

        /// <summary>
        /// Returns the amount of placed components.
        /// </summary>
        [DispId(522515)]
        int GetTotalPlacedComponentCount();

        /// <summary>
        /// Returns the amount of sides with placed components.
        /// </summary>
        [DispId(522516)]
        int GetPlacementSides();
    }
}
