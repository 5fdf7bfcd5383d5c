using System;
using DXP;
using EDP;

namespace PCB
{
   /// <summary>
   /// Extension methods that give the grid manager a typed surface. Each one hands typed arguments
   /// on as plain objects and casts the untyped result back with "as", so a result of an unexpected
   /// type comes back as null rather than throwing.
   /// </summary>
   public static class IPCB_GridManagerHelper
   {
      /// <summary>
      /// AddCartesianGrid
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <returns></returns>
      public static IPCB_CartesianGrid AddCartesianGrid(this IPCB_GridManager pcb_gridmanagerIntf)
      {
         // If the object returned is not a cartesian grid, the "as" cast yields null, so callers
         // should check the result before using it.
         return pcb_gridmanagerIntf.Internal_AddCartesianGrid() as IPCB_CartesianGrid;
      }

      /// <summary>
      /// AddPolarGrid
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <returns></returns>
      public static IPCB_PolarGrid AddPolarGrid(this IPCB_GridManager pcb_gridmanagerIntf)
      {
         return pcb_gridmanagerIntf.Internal_AddPolarGrid() as IPCB_PolarGrid;
      }

      /// <summary>
      /// AddHorizontalGuide
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argy"></param>
      /// <param name="argStaticGuide"></param>
      /// <param name="argSource"></param>
      /// <returns></returns>
      public static IPCB_PlacementGuideLine AddHorizontalGuide(this IPCB_GridManager pcb_gridmanagerIntf, System.Int32 argy, System.Boolean argStaticGuide, IPCB_Primitive argSource)
      {
         // The primitive is passed on as a plain object. Passing null for the source is not
         // stopped here, and what the manager does with a null source is decided inside the
         // manager.
         System.Object i = argSource;
         // The y value and the static flag are passed on unchanged, and a result of any other type
         // comes back as null.
         return pcb_gridmanagerIntf.Internal_AddHorizontalGuide(argy, argStaticGuide, i) as IPCB_PlacementGuideLine;
      }

      /// <summary>
      /// AddVerticalGuide
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argx"></param>
      /// <param name="argStaticGuide"></param>
      /// <param name="argSource"></param>
      /// <returns></returns>
      public static IPCB_PlacementGuideLine AddVerticalGuide(this IPCB_GridManager pcb_gridmanagerIntf, System.Int32 argx, System.Boolean argStaticGuide, IPCB_Primitive argSource)
      {
         // The source goes in as a plain object, the same way as for the horizontal guide.
         System.Object i = argSource;
         return pcb_gridmanagerIntf.Internal_AddVerticalGuide(argx, argStaticGuide, i) as IPCB_PlacementGuideLine;
      }

      /// <summary>
      /// AddPlus45DegreeGuide
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argx"></param>
      /// <param name="argy"></param>
      /// <param name="argStaticGuide"></param>
      /// <param name="argSource"></param>
      /// <returns></returns>
      public static IPCB_PlacementGuideLine AddPlus45DegreeGuide(this IPCB_GridManager pcb_gridmanagerIntf, System.Int32 argx, System.Int32 argy, System.Boolean argStaticGuide, IPCB_Primitive argSource)
      {
         // Both coordinates are passed through unchanged, with no range check or unit conversion
         // made here.
         System.Object i = argSource;
         return pcb_gridmanagerIntf.Internal_AddPlus45DegreeGuide(argx, argy, argStaticGuide, i) as IPCB_PlacementGuideLine;
      }

      /// <summary>
      /// AddMinus45DegreeGuide
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argx"></param>
      /// <param name="argy"></param>
      /// <param name="argStaticGuide"></param>
      /// <param name="argSource"></param>
      /// <returns></returns>
      public static IPCB_PlacementGuideLine AddMinus45DegreeGuide(this IPCB_GridManager pcb_gridmanagerIntf, System.Int32 argx, System.Int32 argy, System.Boolean argStaticGuide, IPCB_Primitive argSource)
      {
         System.Object i = argSource;
         return pcb_gridmanagerIntf.Internal_AddMinus45DegreeGuide(argx, argy, argStaticGuide, i) as IPCB_PlacementGuideLine;
      }

      /// <summary>
      /// AddSnapPoint
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argx"></param>
      /// <param name="argy"></param>
      /// <param name="argStaticGuide"></param>
      /// <param name="argSource"></param>
      /// <returns></returns>
      public static IPCB_PlacementGuideSnapPoint AddSnapPoint(this IPCB_GridManager pcb_gridmanagerIntf, System.Int32 argx, System.Int32 argy, System.Boolean argStaticGuide, IPCB_Primitive argSource)
      {
         // Snap points return a different type from the guide lines, so the cast target here is
         // the snap point type and not the guide line type.
         System.Object i = argSource;
         return pcb_gridmanagerIntf.Internal_AddSnapPoint(argx, argy, argStaticGuide, i) as IPCB_PlacementGuideSnapPoint;
      }

      /// <summary>
      /// DeleteGrid
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argGrid"></param>
      /// <returns></returns>
      public static System.Boolean DeleteGrid(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_PlacementGrid argGrid)
      {
         System.Object i = argGrid;
         // The argument is typed as object here, so this call resolves to the manager's own
         // DeleteGrid method rather than recursing back into this extension.
         return pcb_gridmanagerIntf.DeleteGrid(i);
      }

      /// <summary>
      /// DeleteGuide
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argGuide"></param>
      /// <returns></returns>
      public static System.Boolean DeleteGuide(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_PlacementGuide argGuide)
      {
         System.Object i = argGuide;
         // Passing an object argument sends this to the manager's own method; with a typed
         // argument the call would bind to this extension again and loop.
         return pcb_gridmanagerIntf.DeleteGuide(i);
      }

      /// <summary>
      /// CreatePlacementGridIterator
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <returns></returns>
      public static IPCB_PlacementGridIterator CreatePlacementGridIterator(this IPCB_GridManager pcb_gridmanagerIntf)
      {
         return pcb_gridmanagerIntf.Internal_CreatePlacementGridIterator() as IPCB_PlacementGridIterator;
      }

      /// <summary>
      /// CreateRealPlacementGuideIterator
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <returns></returns>
      public static IPCB_RealPlacementGuideIterator CreateRealPlacementGuideIterator(this IPCB_GridManager pcb_gridmanagerIntf)
      {
         return pcb_gridmanagerIntf.Internal_CreateRealPlacementGuideIterator() as IPCB_RealPlacementGuideIterator;
      }

      /// <summary>
      /// RunGridEditor
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argBoard"></param>
      /// <param name="argGrid"></param>
      /// <returns></returns>
      public static System.Boolean RunGridEditor(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_Board argBoard, IPCB_PlacementGrid argGrid)
      {
         System.Object i = argBoard;
         System.Object j = argGrid;
         // The board and the grid are both passed as objects, and their order must match the
         // manager's parameter order, which is board first, then grid.
         return pcb_gridmanagerIntf.RunGridEditor(i, j);
      }

      /// <summary>
      /// CanIncrementGridPriority
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argGrid"></param>
      /// <returns></returns>
      public static System.Boolean CanIncrementGridPriority(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_PlacementGrid argGrid)
      {
         System.Object i = argGrid;
         // The manager is asked for its answer before any change is made; the pair of calls that
         // follows actually moves the grid's priority.
         return pcb_gridmanagerIntf.CanIncrementGridPriority(i);
      }

      /// <summary>
      /// IncrementGridPriority
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argGrid"></param>
      /// <returns></returns>
      public static System.Boolean IncrementGridPriority(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_PlacementGrid argGrid)
      {
         System.Object i = argGrid;
         return pcb_gridmanagerIntf.IncrementGridPriority(i);
      }

      /// <summary>
      /// CanDecrementGridPriority
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argGrid"></param>
      /// <returns></returns>
      public static System.Boolean CanDecrementGridPriority(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_PlacementGrid argGrid)
      {
         System.Object i = argGrid;
         return pcb_gridmanagerIntf.CanDecrementGridPriority(i);
      }

      /// <summary>
      /// DecrementGridPriority
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argGrid"></param>
      /// <returns></returns>
      public static System.Boolean DecrementGridPriority(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_PlacementGrid argGrid)
      {
         System.Object i = argGrid;
         return pcb_gridmanagerIntf.DecrementGridPriority(i);
      }

      /// <summary>
      /// AddMCADCartesianGrid
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <returns></returns>
      public static IPCB_CartesianGrid AddMCADCartesianGrid(this IPCB_GridManager pcb_gridmanagerIntf)
      {
         // This gives the same cartesian type as AddCartesianGrid, but the grid is created through
         // a separate manager entry point.
         return pcb_gridmanagerIntf.Internal_AddMCADCartesianGrid() as IPCB_CartesianGrid;
      }

      /// <summary>
      /// AddMCADPolarGrid
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <returns></returns>
      public static IPCB_PolarGrid AddMCADPolarGrid(this IPCB_GridManager pcb_gridmanagerIntf)
      {
         return pcb_gridmanagerIntf.Internal_AddMCADPolarGrid() as IPCB_PolarGrid;
      }

      /// <summary>
      /// FindApplicableGrid
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argPrimitive"></param>
      /// <returns></returns>
      public static IPCB_PlacementGrid FindApplicableGrid(this IPCB_GridManager pcb_gridmanagerIntf, IPCB_Primitive argPrimitive)
      {
         System.Object i = argPrimitive;
         // When no grid applies, or the result is of another type, null is returned.
         return pcb_gridmanagerIntf.Internal_FindApplicableGrid(i) as IPCB_PlacementGrid;
      }

      /// <summary>
      /// FindApplicableGridByXY
      /// </summary>
      /// <param name="pcb_gridmanagerIntf"></param>
      /// <param name="argX"></param>
      /// <param name="argY"></param>
      /// <returns></returns>
      public static IPCB_PlacementGrid FindApplicableGridByXY(this IPCB_GridManager pcb_gridmanagerIntf, System.Int32 argX, System.Int32 argY)
      {
         // The coordinates go in unchanged. A null result means no grid of the expected type was
         // found at that point.
         return pcb_gridmanagerIntf.Internal_FindApplicableGridByXY(argX, argY) as IPCB_PlacementGrid;
      }

   }
}
