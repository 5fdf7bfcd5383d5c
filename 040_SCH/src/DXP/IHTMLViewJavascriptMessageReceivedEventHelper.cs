/*
 * Receives a JavaScript message's action, name and data. The action arrives as a raw value and is
 * cast to TJavascriptAction only after the call returns.
 */
namespace DXP;

public static class IHTMLViewJavascriptMessageReceivedEventHelper
{
    extension(IHTMLViewJavascriptMessageReceivedEvent htmlviewjavascriptmessagereceivedeventIntf)
    {
        public void Invoke(string argType, out TJavascriptAction argAction, out string? argName, out string? argData)
        {
            htmlviewjavascriptmessagereceivedeventIntf.Invoke(argType, out var i, out argName, out argData);
            argAction = (TJavascriptAction)i;
        }
    }
}
