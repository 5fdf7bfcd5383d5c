/*
 * A dispatch list of double values shaped like ICardinalList, with uint indices and count, indexed
 * get and set, SetCount and Add.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDoubleList
    {
        [DispId(506199)]
        void SetValue(
            uint argIndex,
            double argvalue);

        [DispId(506200)]
        double GetValue(
            uint argIndex);

        [DispId(506201)]
        void SetCount(
            uint argvalue);

        [DispId(506202)]
        uint GetCount();

        [DispId(506203)]
        void Add(
            double argvalue);

    }
}
