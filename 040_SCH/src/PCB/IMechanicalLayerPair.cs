/*
 * Pairs two IV7_Layer layers, read through GetLayer1 and GetLayer2 late-bound by DispId.
 */
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IMechanicalLayerPair
    {
        [DispId(504277)]
        IV7_Layer GetLayer1();

        [DispId(504279)]
        IV7_Layer GetLayer2();
    }
}
