/*
 * Declares the embedded COM delegate for the assembly user-selection post-notify event, identified
 * by GUID and type name.
 */
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.sldworks
{
    [TypeIdentifierAttribute("83A33D31-27C5-11CE-BFD4-00400513BB57", "SolidWorks.Interop.sldworks.DAssemblyDocEvents_UserSelectionPostNotifyEventHandler")]
    public delegate int DAssemblyDocEvents_UserSelectionPostNotifyEventHandler();
}
