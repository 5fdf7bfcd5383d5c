/*
 * Declares a dispatch interface that describes a model type through read-only methods: two boolean
 * capability flags, five descriptive strings and an untyped editor object. Each call reaches its
 * member only through the DispId, so those numbers must stay unchanged.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

/// <summary>
/// Interface for ModelType
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelType
{
    [DispId(503262)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Editor();
    [DispId(503263)]
    bool Previewable();
    [DispId(503264)]
    bool Highlightable();
    [DispId(508237)]
    string Name();
    [DispId(508238)]
    string Description();
    [DispId(508239)]
    string ServerName();
    [DispId(508240)]
    string PortDescriptor();
    [DispId(508241)]
    string ViewableDocKind();
}
