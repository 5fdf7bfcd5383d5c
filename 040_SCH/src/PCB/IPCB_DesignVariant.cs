/*
 * Identifies one design variant by an ID string and a name. Both are read-only here, because no
 * setters are declared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DesignVariant
    {
        [DispId(522306)]
        string GetVariantID();
        [DispId(522307)]
        string GetName();
    }
}
