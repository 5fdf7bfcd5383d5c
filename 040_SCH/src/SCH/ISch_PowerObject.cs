/*
 * Declares the late-bound COM contract for a schematic power object built on ISch_Label. It adds a
 * hidden int style pair, a ShowNetName flag pair and a read-only IsCustomStyle query, all bound by
 * DispId.
 */
namespace SCH
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_PowerObject : ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
    {
        [System.Runtime.InteropServices.DispId(502168)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Style(int argStyle);

        [System.Runtime.InteropServices.DispId(502169)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Style();

        [System.Runtime.InteropServices.DispId(502170)]
        void SetState_ShowNetName(bool argValue);

        [System.Runtime.InteropServices.DispId(502171)]
        bool GetState_ShowNetName();

        /// <summary>
        /// This has the same name as the port's query but is numbered 528235 rather than 529475.
        /// </summary>
        [System.Runtime.InteropServices.DispId(528235)]
        bool GetState_IsCustomStyle();
    }
}
