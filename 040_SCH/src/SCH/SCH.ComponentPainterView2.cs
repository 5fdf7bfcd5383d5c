using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description: Component Painter interface. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentPainterView2 : SCH.IComponentPainterView
    {
        // Description:  configures the view.
        [DispId(502788)]
        void ConfigView(string argParameters);
    }
}
