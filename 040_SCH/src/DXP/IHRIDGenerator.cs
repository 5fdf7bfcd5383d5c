/*
 * Dispatch contract for a named generator of new item and revision HRIDs. Its Select methods
 * return chosen values, and SelectItemRevision returns both its results through out strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHRIDGenerator
    {
        [DispId(4066)] string GeneratorName();
        [DispId(4067)] string GetNewItemHRID();
        [DispId(4068)] string GetNewRevisionHRID(string argItemId);
        [DispId(4069)] string SelectItemHRID();
        [DispId(4070)] string SelectRevisionHRID(string argItemId);
        [DispId(4071)] void SelectItemRevision(out string argItem, out string argRevision);

    }
}
