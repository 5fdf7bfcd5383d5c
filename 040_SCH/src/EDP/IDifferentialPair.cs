/*
 * Combines IObjectClass and IDMObject and adds two hidden calls. They return the positive and
 * negative nets as untyped objects, which callers must cast before using them.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDifferentialPair : IObjectClass, IDMObject
{
    [DispId(522070)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_PositiveNet();

    [DispId(522071)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_NegativeNet();
}
