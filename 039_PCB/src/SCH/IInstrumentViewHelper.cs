/*
 * Lets an instrument view be called with typed arguments. LiveUpdateNet and ReceiveNotification
 * each widen their net or notification to object and call the view's own member of the same name,
 * and LiveUpdateNet returns the view's bool unchanged.
 */
namespace SCH
{
    public static class IInstrumentViewHelper
    {
        public static bool LiveUpdateNet(this SCH.IInstrumentView instrumentviewIntf, EDP.INet argNet, bool argUpdateEnabled)
        {
            object dmproxy_temptargetargument_2 = argNet;
            bool dmproxy_result = instrumentviewIntf.LiveUpdateNet(dmproxy_temptargetargument_2, argUpdateEnabled);
            return dmproxy_result;
        }

        public static void ReceiveNotification(this SCH.IInstrumentView instrumentviewIntf, DXP.INotification argNotification)
        {
            object dmproxy_temptargetargument_2 = argNotification;
            instrumentviewIntf.ReceiveNotification(dmproxy_temptargetargument_2);
        }
    }
}
