/*
 * Exposes a named parameter that inherits complex-text and label members, so text, font and
 * display members come from those interfaces. This interface adds name, description, name
 * visibility, library and database synchronise permissions, type, read-only state and a variant
 * option. Separate read-only flags report whether the name or value may be edited and whether the
 * parameter is a rule, a system parameter or configurable.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Parameter : ISch_ComplexText, ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
    {
        /// <summary>
        /// Read-only state is written as one integer and read back through
        /// Internal_GetState_ReadOnlyState. The GetState_NameIsReadOnly and
        /// GetState_ValueIsReadOnly flags have no setters here.
        /// </summary>
        [DispId(0x7a99c), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ReadOnlyState(int argR);
        [DispId(0x7a99e)]
        void SetState_Description(string argS);
        [DispId(0x7a99f)]
        void SetState_AllowLibrarySynchronize(bool argB);
        [DispId(0x7a9a0)]
        void SetState_AllowDatabaseSynchronize(bool argB);
        [DispId(0x7a9a1)]
        void SetState_Name(string argS);
        [DispId(0x7a9a2)]
        void SetState_ShowName(bool argN);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7a9a3)]
        void SetState_ParamType(int argN);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7a9a4)]
        int Internal_GetState_ReadOnlyState();
        [DispId(0x7a9a6)]
        string GetState_Description();
        [DispId(0x7a9a7)]
        bool GetState_AllowLibrarySynchronize();
        [DispId(0x7a9a8)]
        bool GetState_AllowDatabaseSynchronize();
        [DispId(0x7a9a9)]
        string GetState_Name();
        [DispId(0x7a9aa)]
        bool GetState_ShowName();
        [DispId(0x7a9ab), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ParamType();
        [DispId(0x7a9ac)]
        bool GetState_NameIsReadOnly();
        [DispId(0x7a9ad)]
        bool GetState_ValueIsReadOnly();
        [DispId(0x7a9ae)]
        bool GetState_IsRule();
        [DispId(0x7a9af)]
        bool GetState_IsSystemParameter();
        [DispId(0x7a9b0)]
        bool GetState_IsConfigurable();
        /// <summary>
        /// The variant option travels as a plain object in both directions, so this contract does
        /// not fix its type.
        /// </summary>
        [DispId(0x7a9b1), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_VariantOption(object argV);
        [DispId(0x7a9b2), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_VariantOption();
    }
}
