using System;
namespace SCH;
/// <summary>Ref:SCH.ISch_RobotManager Helper wrapper. adds tuning features.</summary>
public static class ISch_RobotManagerHelper
{
    /// <summary>helper method to account for ISch_BasicContainer args.</summary>
    public static void SendMessage(this ISch_RobotManager sch_robotmanagerIntf, ISch_BasicContainer argSource, ISch_BasicContainer argDestination, ushort argMessageID, ISch_BasicContainer argMessageData)
    {
        // Widening to Object selects the raw overload that takes untyped arguments; null
        // containers pass through unchanged.
        Object iArgSource = argSource;
        Object iArgDestination = argDestination;
        Object iArgMessageData = argMessageData;
        // The message ID is forwarded untouched between source and destination.
        sch_robotmanagerIntf.SendMessage(iArgSource, iArgDestination, argMessageID, iArgMessageData);
    }
}
