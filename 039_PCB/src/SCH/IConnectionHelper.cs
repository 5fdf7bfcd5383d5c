/*
 * Typed get and set wrappers for a connection's location and size. Getters read an object or int
 * from the Internal_ members and convert it, while setters pass the point, or the size enum's
 * integer, to the interface.
 */
namespace SCH
{
    public static class IConnectionHelper
    {
        public static DXP.Point GetState_Location(this IConnection connectionIntf)
        {
            object methodReturnValue = connectionIntf.Internal_GetState_Location();
            // If the result does not implement DXP.IPoint, the as cast yields null, and that null
            // is what reaches the Point constructor; no cast exception is raised here.
            return new DXP.Point(methodReturnValue as DXP.IPoint);
        }
        
        public static void SetState_Location(this IConnection connectionIntf, DXP.Point argValue)
        {
            DXP.Point inputArgValue = argValue;
            connectionIntf.SetState_Location(inputArgValue);
        }
        
        public static TSize GetState_Size(this IConnection connectionIntf)
        {
            int methodReturnValue = connectionIntf.Internal_GetState_Size();        
            // The cast does no range check, so an integer with no named TSize member comes back as
            // an unnamed value such as (TSize)7.
            return (TSize)methodReturnValue;
        }

        public static void SetState_Size(this IConnection connectionIntf, TSize argValue)
        {
            int inputArgValue = (int)argValue;
            connectionIntf.SetState_Size(inputArgValue);
        }
    }
}
