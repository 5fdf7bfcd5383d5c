/*
 * Typed accessors and geometric operations for ISch_GraphicalObject. Location comes back as a
 * Point built from the internal IPoint, colours and error colour as ints, and error kind as
 * TErrorKind. Setters, RotateBy90 and Mirror convert a Point to an IPoint and enums to int. The
 * two bounding-rectangle methods pass the returned ICoordRect to the CoordRect constructor.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_GraphicalObjectHelper
    {
        public static  Point GetState_Location(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
          return new Point(
            sch_graphicalobjectIntf.Internal_GetState_Location() as IPoint
            );
        }

        public static  int GetState_Color(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
          // Colours are plain ints, but they are still unboxed through int?, so a null or non-int
          // internal value throws InvalidOperationException.
          return (int)
            (sch_graphicalobjectIntf.Internal_GetState_Color() as int?);
        }

        public static  int GetState_AreaColor(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
          return (int)
            (sch_graphicalobjectIntf.Internal_GetState_AreaColor() as int?);
        }

        public static  TErrorKind GetState_ErrorKind(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
          // Error kind is read as an int and recast to TErrorKind; SetState_ErrorKind below sends
          // it the other way.
          return (TErrorKind)
            (sch_graphicalobjectIntf.Internal_GetState_ErrorKind() as int?);
        }

        public static  int GetState_ErrorColor(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
          return (int)
            (sch_graphicalobjectIntf.Internal_GetState_ErrorColor() as int?);
        }

        public static  void SetState_Location(this ISch_GraphicalObject sch_graphicalobjectIntf, Point argLocation)
        {
          IPoint i = argLocation;
          sch_graphicalobjectIntf.SetState_Location(i);
        }

        public static  void SetState_Color(this ISch_GraphicalObject sch_graphicalobjectIntf, int argColor)
        {
          int i = argColor;
          sch_graphicalobjectIntf.SetState_Color(i);
        }

        public static  void SetState_AreaColor(this ISch_GraphicalObject sch_graphicalobjectIntf, int argColor)
        {
          int i = argColor;
          sch_graphicalobjectIntf.SetState_AreaColor(i);
        }

        public static   void SetState_ErrorKind(this ISch_GraphicalObject sch_graphicalobjectIntf, TErrorKind argValue)
        {
          int i = (int)argValue;
          sch_graphicalobjectIntf.SetState_ErrorKind(i);
        }

        public static  void SetState_ErrorColor(this ISch_GraphicalObject sch_graphicalobjectIntf, int argValue)
        {
          int i = argValue;
          sch_graphicalobjectIntf.SetState_ErrorColor(i);
        }

        public static  void RotateBy90(this ISch_GraphicalObject sch_graphicalobjectIntf, Point argCenter, TRotationBy90 arg)
        {
          // The centre point goes as an IPoint and the rotation enum as its int, in that argument
          // order.
          IPoint i = argCenter;
          int j = (int)arg;
          sch_graphicalobjectIntf.RotateBy90(i, j);
        }

        public static  void Mirror(this ISch_GraphicalObject sch_graphicalobjectIntf, Point argxis)
        {
          // Only the point is passed; how it serves as the mirror axis is left to the object.
          IPoint i = argxis;
          sch_graphicalobjectIntf.Mirror(i);
        }

        public static  CoordRect BoundingRectangle(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
          // BoundingRectangle and BoundingRectangle_Full differ only in which Internal_ method
          // they call; both pass the result to the CoordRect constructor.
          return new CoordRect(
            sch_graphicalobjectIntf.Internal_BoundingRectangle() as ICoordRect
            );
        }
        public static  CoordRect BoundingRectangle_Full(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
          return new CoordRect(
            sch_graphicalobjectIntf.Internal_BoundingRectangle_Full() as ICoordRect
            );
        }
    }
}
