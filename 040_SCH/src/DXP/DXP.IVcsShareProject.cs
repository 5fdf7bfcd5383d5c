/*
 * Dispatch interface exposing two string values, each with a getter and a setter; the setters are
 * declared out of numeric DispId order, which dispatch ignores.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVcsShareProject
    {

        [DispId(5681)]
        string GetServerGUID();

        [DispId(5684)]
        string GetSubjectGUID();

        [DispId(5685)]
        void SetSubjectGUID(string argValue);

        [DispId(5682)]
        void SetServerGUID(string argValue);
    }
}
