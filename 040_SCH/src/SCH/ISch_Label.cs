/*
 * Exposes a text label through late-bound dispatch, storing font, orientation, justification,
 * mirroring and an override string. Several text forms can be read back: display string, formula,
 * calculated value and simple calculated string. Integer states hidden by EditorBrowsable(Never)
 * are read through Internal_ getters, so code completion does not offer them.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Label : ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7a90e)]
        void SetState_FontId(int argFontId);
        [DispId(0x7a90f), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Orientation(int argRotation);
        [DispId(0x7a910), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Justification(int argValue);
        [DispId(0x7a911)]
        void SetState_OverrideDisplayString(string argS);
        [DispId(0x7a912)]
        void SetState_IsMirrored(bool argValue);
        [DispId(0x7a913)]
        int GetState_FontId();
        [DispId(0x7a914), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Orientation();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7a915)]
        int Internal_GetState_Justification();
        /// <summary>
        /// The next four text getters have no matching setters in this interface, so these forms
        /// can only be read through it.
        /// </summary>
        [DispId(0x7a916)]
        string GetState_DisplayString();
        [DispId(0x7a917)]
        string GetState_Formula();
        [DispId(0x7a918)]
        string GetState_CalculatedValueString();
        [DispId(0x7a919)]
        string GetState_SimpleCalculatedString();
        [DispId(0x7a91a)]
        string GetState_OverrideDisplayString();
        [DispId(0x7a91b)]
        bool GetState_IsMirrored();
    }
}
