/*
 * Exposes an output job's name and its outputers through a count and a hidden indexed getter
 * returning an untyped object, on an IDMObject-derived dispatch interface.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputJob : IDMObject
    {
        [DispId(501474)]
        string DM_JobName();

        [DispId(501475)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_Outputer(int argIndex);

        [DispId(501476)]
        int DM_OutputerCount();
    }
}
