/*
 * Dispatch interface that writes and reads one attribute on an element picked by id; both calls
 * take the same argElementId and argAtrribute pair.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser
    {
        [DispId(4377)]
        void SetElementAttributeValue(string argElementId, string argAtrribute, string argValue);

        [DispId(4378)]
        string GetElementAtributeValue(string argElementId, string argAtrribute);
    }
}
