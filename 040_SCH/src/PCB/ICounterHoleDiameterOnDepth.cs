/*
 * A read-only dispatch record with integer depth and diameter and a TCounterHoleMaterial material
 * value.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICounterHoleDiameterOnDepth
    {
        [DispId(525156)]
        int GetDepth();

        [DispId(525158)]
        int GetDiameter();

        [DispId(525160)]
        TCounterHoleMaterial GetMaterial();

    }
}
