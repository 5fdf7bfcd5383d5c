/*
 * Declares the late-bound COM contract for a schematic port, bound by DispId. Most of its members
 * are SetState_/GetState_ pairs over the port's name, style, IO type, alignment, colours, size,
 * font, border, auto-size flag, cross reference, connected end and override display string.
 * IsVertical and GetState_IsCustomStyle are read-only queries with no setter. Hidden pairs pass a
 * bare int and use an Internal_ getter, so callers need the encoding in advance.
 */
namespace SCH
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Port : ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
    {
        /// <summary>
        /// Setters occupy 502935 to 502948, leaving 502946 unused, and getters occupy 502949 to
        /// 502962, leaving 502960 unused, in matching order. Each getter is its setter plus 14:
        /// Name goes from 502935 to 502949, and ConnectedEnd from 502947 to 502961.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502935)]
        void SetState_Name(string argValue);

        [System.Runtime.InteropServices.DispId(502936)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Style(int argValue);

        [System.Runtime.InteropServices.DispId(502937)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_IOType(int argValue);

        [System.Runtime.InteropServices.DispId(502938)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Alignment(int argValue);

        [System.Runtime.InteropServices.DispId(502939)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_TextColor(int argValue);

        [System.Runtime.InteropServices.DispId(502940)]
        void SetState_Width(int argValue);

        [System.Runtime.InteropServices.DispId(502941)]
        void SetState_Height(int argValue);

        /// <summary>
        /// The font is chosen by an int identifier, which stays visible to IntelliSense, unlike the
        /// hidden colour, style and border ints.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502942)]
        void SetState_FontId(int argFontId);

        [System.Runtime.InteropServices.DispId(502943)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_BorderWidth(int argValue);

        [System.Runtime.InteropServices.DispId(502944)]
        void SetState_AutoSize(bool argValue);

        [System.Runtime.InteropServices.DispId(502945)]
        void SetState_CrossRef(string argValue);

        [System.Runtime.InteropServices.DispId(502947)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_ConnectedEnd(int argValue);

        [System.Runtime.InteropServices.DispId(502948)]
        void SetState_OverrideDisplayString(string argValue);

        [System.Runtime.InteropServices.DispId(502949)]
        string GetState_Name();

        [System.Runtime.InteropServices.DispId(502950)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Style();

        [System.Runtime.InteropServices.DispId(502951)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_IOType();

        [System.Runtime.InteropServices.DispId(502952)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Alignment();

        [System.Runtime.InteropServices.DispId(502953)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_TextColor();

        [System.Runtime.InteropServices.DispId(502954)]
        int GetState_Width();

        [System.Runtime.InteropServices.DispId(502955)]
        int GetState_Height();

        [System.Runtime.InteropServices.DispId(502956)]
        int GetState_FontId();

        [System.Runtime.InteropServices.DispId(502957)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_BorderWidth();

        [System.Runtime.InteropServices.DispId(502958)]
        bool GetState_AutoSize();

        [System.Runtime.InteropServices.DispId(502959)]
        string GetState_CrossRef();

        [System.Runtime.InteropServices.DispId(502961)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_ConnectedEnd();

        [System.Runtime.InteropServices.DispId(502962)]
        string GetState_OverrideDisplayString();

        /// <summary>
        /// This has no setter in this interface, so the value can only be read here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502963)]
        bool IsVertical();

        /// <summary>
        /// HarnessColor is numbered right after IsVertical, with the setter at 502964 and the
        /// getter at 502965, outside the plus-14 layout of the earlier pairs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502964)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_HarnessColor(int argValue);

        [System.Runtime.InteropServices.DispId(502965)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_HarnessColor();

        /// <summary>
        /// This query sits at 529475, far from the other port members, and has no setter.
        /// ISch_PowerObject declares a method of the same name under a different DispId, 528235, so
        /// one late-bound number cannot serve both.
        /// </summary>
        [System.Runtime.InteropServices.DispId(529475)]
        bool GetState_IsCustomStyle();
    }
}
