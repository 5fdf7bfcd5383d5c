/*
 * A late-bound COM iterator over layer stacks stored in a vault. Current returns four Unicode
 * strings through out parameters, and Next returns a bool.
 */
using System.Runtime.InteropServices;

namespace Melnotro.Designer.LayerStackManager.Hosting
{
    /// <summary>
    /// The fixed GUID and the IDispatch-only binding let COM clients call members by the DispIds
    /// below.
    /// </summary>
    [Guid("1D70A6EF-E860-4C8F-B2DE-B5F5BF72738A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]    
    public interface ILSM_VaultLayerStackIterator
    {
        [DispId(0)]
        void Current([MarshalAs(UnmanagedType.LPWStr)] out string layerStack_VaultGUID, [MarshalAs(UnmanagedType.LPWStr)] out string layerStack_RevisionGUID, [MarshalAs(UnmanagedType.LPWStr)] out string layerStack_RevisionHRID, [MarshalAs(UnmanagedType.LPWStr)] out string layerStack_Notes);

        [DispId(1)]
        bool Next();
    }
}
