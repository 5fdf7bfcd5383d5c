/*
 * Exposes an output medium's name and type string and lets the caller read and replace its output
 * path, all as strings, on an IDMObject-derived dispatch interface.
 */
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputMedium : IDMObject
    {
        [DispId(500909)]
        string GetState_Name();

        [DispId(500910)]
        string GetState_TypeString();

        [DispId(500911)]
        string GetState_OutputPath();

        [DispId(500912)]
        void SetState_OutputPath(
            string argOutputpath);
    }
}
