/*
 * Line-width and vertex accessors for a polygon. The width travels as an int for TSize, and
 * vertices are exchanged as IPoint and returned as a new Point.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_PolygonHelper
    {
        public static  void SetState_LineWidth(this ISch_Polygon sch_polygonIntf, TSize argValue)
        {
          int i = (int)argValue;
          sch_polygonIntf.SetState_LineWidth(i);
        }

        public static  void SetState_Vertex(this ISch_Polygon sch_polygonIntf, int argI, Point argLocation)
        {
          IPoint i = argLocation;
          // The vertex index goes through unchanged, with no range check here, so any bounds
          // handling is up to the polygon.
          sch_polygonIntf.SetState_Vertex(argI, i);
        }

        public static  TSize GetState_LineWidth(this ISch_Polygon sch_polygonIntf)
        {
          return (TSize)
            (sch_polygonIntf.Internal_GetState_LineWidth() as int?);
        }

        public static  Point GetState_Vertex(this ISch_Polygon sch_polygonIntf, int argI)
        {
          return new Point(
            sch_polygonIntf.Internal_GetState_Vertex(argI) as IPoint
            );
        }
    }
}
