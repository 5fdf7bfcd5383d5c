/*
 * Sends a message between two schematic containers through the robot manager. Source, destination
 * and data are passed as plain object, and the 16-bit message ID goes through unchanged.
 */
using System;

namespace SCH
{
    public static class ISch_RobotManagerHelper
    {
        public static void SendMessage(this ISch_RobotManager sch_robotmanagerIntf, ISch_BasicContainer argSource, ISch_BasicContainer argDestination, UInt16 argMessageID, ISch_BasicContainer argMessageData)
        {
            object inputArgSource = argSource;
            object inputArgDestination = argDestination;
            UInt16 inputArgMessageID = argMessageID;
            object inputArgMessageData = argMessageData;
            sch_robotmanagerIntf.SendMessage(inputArgSource, inputArgDestination, inputArgMessageID, inputArgMessageData);
        }
    }
}
