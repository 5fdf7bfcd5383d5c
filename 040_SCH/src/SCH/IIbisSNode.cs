/*
 * Gives late-bound COM access to a single node, whose name is its only member.
 */
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSNode : IIbisObject
    {
        [DispId(509540)]
        string GetNodeName();
    }
}
