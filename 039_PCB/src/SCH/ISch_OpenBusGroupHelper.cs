/*
 * Orientation accessors for ISch_OpenBusGroup that move TRotationBy90 to and from the interface as
 * an int; the getter casts back with no check, so any number becomes a TRotationBy90.
 */
namespace SCH
{
    public static class ISch_OpenBusGroupHelper
    {
        public static void SetState_Orientation(this ISch_OpenBusGroup sch_openbusgroupIntf, TRotationBy90 argValue)
        {
            int value = (int)(argValue);
            sch_openbusgroupIntf.SetState_Orientation(value);
        }// SetState_Orientation()
        public static TRotationBy90 GetState_Orientation(this ISch_OpenBusGroup sch_openbusgroupIntf)
        {
            int result = sch_openbusgroupIntf.Internal_GetState_Orientation();
            return (TRotationBy90)(result);
        }// GetState_Orientation()
    }
}
