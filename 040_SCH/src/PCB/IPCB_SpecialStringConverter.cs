/*
 * Declares an IDispatch interface that lists special string names and converts strings against a
 * primitive. FirstSpecialStringName and NextSpecialStringName return names one call at a time.
 * Convert and Convert_1 report success as a bool and pass the result back in an out string, and a
 * forbidden parameter list can be added and removed.
 */
namespace PCB;

[System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_SpecialStringConverter
{
    /// <summary>
    /// Neither name method takes a position, so the current position is held by the implementing
    /// object between calls.
    /// </summary>
    [System.Runtime.InteropServices.DispId(506314)]
    string FirstSpecialStringName();
    [System.Runtime.InteropServices.DispId(506315)]
    string NextSpecialStringName();
    /// <remarks>
    /// Argument "argConvertedString" is an output argument.
    /// </remarks>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(506316)]
    bool Convert(object argPrimitive, string argString, out string argConvertedString);
    /// <remarks>
    /// Argument "argConvertedString" is an output argument.
    /// </remarks>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(513588)]
    bool Convert_1(object argPrimitive, string argString, bool argWholeString, out string argConvertedString);
    /// <summary>
    /// Takes only the string, with no primitive, unlike the Convert methods.
    /// </summary>
    [System.Runtime.InteropServices.DispId(515328)]
    bool IsVCSRevisionSpecialString(string argString);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Runtime.InteropServices.DispId(524415)]
    void AddForbiddenParamList(object argData);
    /// <summary>
    /// Takes no argument, so it cannot name one particular list passed to AddForbiddenParamList.
    /// </summary>
    [System.Runtime.InteropServices.DispId(524416)]
    void RemoveForbiddenParamList();
}
