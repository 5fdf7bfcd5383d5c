/*
 * A string collection that, unlike the list interfaces beside it, inherits neither IIbisObjectList
 * nor IIbisObject. It offers a count, an indexed read, a search, an append and a whole-text
 * getter.
 */
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisStrings
    {
        [DispId(509478)]
        int GetCount();

        [DispId(509479)]
        string GetItem(int argIndex);

        [DispId(509480)]
        int IndexOf(string argValue);

        [DispId(509481)]
        int Add(string argS);

        [DispId(509482)]
        string Text();
    }
}
