/*
 * Typed accessors for a connection's location and size. Getters read the untyped Internal_ values
 * and convert them to Point or TSize. Setters turn a Point into an IPoint and a TSize into its int
 * before calling the connection.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class IConnectionHelper
    {
        public static  Point GetState_Location(this IConnection connectionIntf)
        {
          return new Point(
            connectionIntf.Internal_GetState_Location() as IPoint
            );
        }

        public static  void SetState_Location(this IConnection connectionIntf, Point argValue)
        {
          IPoint i = argValue;
          connectionIntf.SetState_Location(i);
        }

        public static  TSize GetState_Size(this IConnection connectionIntf)
        {
          // When the internal value is not a boxed int, as int? yields null and the explicit cast
          // to TSize throws InvalidOperationException rather than returning a default.
          return (TSize)
            (connectionIntf.Internal_GetState_Size() as int?);
        }

        public static  void SetState_Size(this IConnection connectionIntf, TSize argValue)
        {
          int i = (int)argValue;
          connectionIntf.SetState_Size(i);
        }

    }
}
