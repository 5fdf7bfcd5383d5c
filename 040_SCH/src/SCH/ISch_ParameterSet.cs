/*
 * Gives a parameter set, which is a parametrised group, a name plus orientation and style
 * integers. The name is a visible Get/Set pair, while orientation and style are hidden from
 * IntelliSense and read through Internal_ getters.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_ParameterSet : ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
    {
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7aa0d)]
        void SetState_Orientation(int argValue);
        [DispId(0x7aa0e)]
        void SetState_Name(string argValue);
        [DispId(0x7aa0f), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Orientation();
        [DispId(0x7aa10)]
        string GetState_Name();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7aa11)]
        void SetState_Style(int argStyle);
        [DispId(0x7aa12), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Style();
    }
}
