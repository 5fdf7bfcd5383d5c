/*
 * Typed wrappers over the messages manager. Lookups cast the raw object with as, so a null or
 * mismatched result comes back as null. The maximum error level is cast to TErrorLevel.
 * AddMessage2 passes its details on as a plain object, and CreateMesssageItemDetails makes a
 * details value of the type AddMessage2 takes.
 */
namespace DXP;

public static class IDXPMessagesManagerHelper
{
    public static IDXPMessageItem Messages(this IDXPMessagesManager dxpmessagesmanagerIntf, int argIndex)
    {
        return dxpmessagesmanagerIntf.Internal_Messages(argIndex) as IDXPMessageItem;
    }
    public static TErrorLevel GetMaxErrorLevel(this IDXPMessagesManager dxpmessagesmanagerIntf)
    {
        return (TErrorLevel)dxpmessagesmanagerIntf.Internal_GetMaxErrorLevel();
    }
    public static void AddMessage2(this IDXPMessagesManager dxpmessagesmanagerIntf, string argMessageClass, string argMessageText, string argMessageSource, string argMessageDocument, string argMessageCallBackProcess, string argMessageCallBackParameters, int argImageIndex, bool argReplaceLastMessageIfSameClass, string argMessageCallBackProcess2, string argMessageCallBackParameters2, IDXPMessageItemDetails argDetails)
    {
        // Only the details argument changes form; the ten other arguments, including the second
        // callback pair, pass through unchanged.
        object i = argDetails;
        dxpmessagesmanagerIntf.AddMessage2(argMessageClass, argMessageText, argMessageSource, argMessageDocument, argMessageCallBackProcess, argMessageCallBackParameters, argImageIndex, argReplaceLastMessageIfSameClass, argMessageCallBackProcess2, argMessageCallBackParameters2, i);
    }
    public static IDXPMessageItemDetails CreateMesssageItemDetails(this IDXPMessagesManager dxpmessagesmanagerIntf)
    {
        return dxpmessagesmanagerIntf.Internal_CreateMesssageItemDetails() as IDXPMessageItemDetails;
    }
}
