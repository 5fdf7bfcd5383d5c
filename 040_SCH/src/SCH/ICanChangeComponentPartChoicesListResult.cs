/*
 * A part-catalog result carrying a list of per-component part-choice records, returned as an
 * untyped object that callers must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICanChangeComponentPartChoicesListResult : IPartCatalog2Result
    {
        [DispId(526340)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCanChangeComponentPartChoicesList();
    }
}
