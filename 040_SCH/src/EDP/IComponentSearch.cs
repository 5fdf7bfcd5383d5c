/*
 * Dispatch interface with one hidden try-pattern method. It returns a bool and hands back an
 * IModelIdentifier through an out parameter, which the caller need not initialize.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComponentSearch
{
    [DispId(523758)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool TrySelectModel(string argModelType, out IModelIdentifier argDestModel);
}
