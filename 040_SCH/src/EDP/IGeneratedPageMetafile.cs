using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    /// <summary>
    /// Host interface that the declarations here name but no file declared; written from its uses.
    /// No DispIds are known, so the host binds its members by name.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IGeneratedPageMetafile
    {
    }
}
