/*
 * Reads one series pin mapping row through late binding: a column count, two pin names, a model
 * name and a function name. No setter is declared, so the row is read-only here.
 */
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSeriesPinMapping : IIbisObject
    {
        [DispId(509532)]
        int GetColumnCount();

        [DispId(509533)]
        string GetPin1();

        [DispId(509534)]
        string GetPin2();

        [DispId(509535)]
        string GetModelName();

        [DispId(509536)]
        string GetFunctionName();
    }
}
