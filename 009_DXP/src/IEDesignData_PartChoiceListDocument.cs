/*
 * Wraps a part choice list document: it returns the list object untyped and releases it to a vault
 * from a parameter string, passing error text back by reference.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDesignData_PartChoiceListDocument
    {
        [DispId(1974)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoiceListInterface();

        [DispId(1975)]
        bool ReleaseToVault(string argParameters, ref string argErrorMsg);
    }
}
