/*
 * A dispatch list of unsigned 32-bit values with indexed get and set, an explicit count setter and
 * Add.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICardinalList
    {
        [DispId(506204)]
        void SetValue(
            uint argIndex,
            uint argvalue);

        [DispId(506205)]
        uint GetValue(
            uint argIndex);

        /// <summary>
        /// Indices and count are uint, so a negative index cannot even be passed; range checks
        /// against the count are left to the implementation.
        /// </summary>
        [DispId(506206)]
        void SetCount(
            uint argvalue);

        [DispId(506207)]
        uint GetCount();

        [DispId(506208)]
        void Add(
            uint argvalue);

    }
}
