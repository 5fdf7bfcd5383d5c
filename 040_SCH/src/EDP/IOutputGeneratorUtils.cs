/*
 * Declares two hidden dispatch members. One returns an untyped object built from an input values
 * record. The other takes an output generator as an untyped object and reports the saving of
 * generated pages as a bool.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputGeneratorUtils
    {
        [DispId(526638)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_NewGeneratedPage(
            IInputValues argInputValues);

        [DispId(526846)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool SaveGeneratedPages(
            object argOutputGenerator);
    }
}
