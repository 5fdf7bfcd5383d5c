namespace DXP
{
    // TTextDocumentHelper is a static class with all the methods with special marshalling 
    // in the ITextDocument interface
    public static class ITextDocumentHelper
    {

        // TTextDocumentHelper - ITextDocument methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static string GetTextAtCursorEx(this ITextDocument textdocumentIntf, DXP.TSysCharSet argExcludeDelimiters)
        {
            // The excluded delimiters are packed as a 256-bit mask, one bit per char code from 0
            // to 255. Chars above 255 cannot be represented.
            DXP.ITransportSet LocalArgExcludeDelimiters = new DXP.TransportSet(DXP.SetHelper<char>.GetSetMask(argExcludeDelimiters, 256));
            // The result is cast directly to string, and a null result stays null.
            string Result = (string)textdocumentIntf.GetTextAtCursorEx(LocalArgExcludeDelimiters);
            return Result;

        }

    }

}
