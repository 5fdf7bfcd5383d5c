using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description: Component Pin Selection Listener registered with painter to get notified 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentPinSelectionListener
    {
        /// <summary>
        /// Called by the painter with the whole current selection list each time it changes, not
        /// with the difference.
        /// </summary>
        [DispId(502787)]
        void ComponentPinSelectionChanged(string argNewPinSelectionList);
    }
}
