/*
 * Packs a TSysCharSet of excluded delimiters into a mask of width 256 inside a TransportSet before
 * asking for the text at the cursor.
 */
namespace DXP;

public static class ITextDocumentHelper
{
    public static string GetTextAtCursorEx(this ITextDocument textdocumentIntf, TSysCharSet argExcludeDelimiters)
    {
        ITransportSet COMArgExcludeDelimiters = new TransportSet(SetHelper<char>.GetSetMask(argExcludeDelimiters, 256));
        return textdocumentIntf.GetTextAtCursorEx(COMArgExcludeDelimiters);
    }
} // ITextDocumentHelper
