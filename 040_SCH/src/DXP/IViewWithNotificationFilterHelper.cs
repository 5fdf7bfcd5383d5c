/*
 * Passes a typed notification code list to the view's GetNotificationHandlers member, which takes
 * it as an object.
 */
namespace DXP;

public static class IViewWithNotificationFilterHelper
{
    extension(IViewWithNotificationFilter viewwithnotificationfilterIntf)
    {
        public void GetNotificationHandlers(INotificationCodeList argCodeList)
        {
            object i = argCodeList;
            viewwithnotificationfilterIntf.GetNotificationHandlers(i);
        }
    }
}
