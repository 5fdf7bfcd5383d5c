/*
 * Indexed list of per-component part-choice records; Internal_GetCanChangeComponentPartChoices
 * returns each element as an untyped object for the caller to cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICanChangeComponentPartChoicesList : DXP.IInterfaceList
    {
        [DispId(526338)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCanChangeComponentPartChoices(int argI);
    }
}
