/*
 * Typed wrappers over printer and plotter options. Each enum setting, such as driver type, batch
 * type, composite type, output port and plotter language, converts to and from int on the way to
 * and from the interface. Plot mode is stored per object id. Composite plot mono colours, colour
 * values, layer flags and pen numbers are stored per TV6_Layer. Plotter pens are addressed by an
 * int index and wrapped in PlotterPen objects. General options can be imported from a parameter
 * string with a display unit.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_PrinterOptionsHelper
{
    public static TOutputDriverType GetState_OutputDriverType (this IPCB_PrinterOptions pcb_printeroptionsIntf)
    {
        // The interface int is cast to TOutputDriverType with no range check; the other enum
        // getters here work the same way.
        return (TOutputDriverType) pcb_printeroptionsIntf.Internal_GetState_OutputDriverType (  );
    }

    public static TPrinterBatch GetState_BatchType (this IPCB_PrinterOptions pcb_printeroptionsIntf)
    {
        return (TPrinterBatch) pcb_printeroptionsIntf.Internal_GetState_BatchType (  );
    }

    public static TPrinterComposite GetState_CompositeType (this IPCB_PrinterOptions pcb_printeroptionsIntf)
    {
        return (TPrinterComposite) pcb_printeroptionsIntf.Internal_GetState_CompositeType (  );
    }

    public static TDrawMode GetState_PlotMode (this IPCB_PrinterOptions pcb_printeroptionsIntf, TObjectId argOId)
    {
        // Plot mode is keyed by object kind: the TObjectId becomes an int key, and the result is
        // cast to TDrawMode.
        int i = (int) argOId;
        return (TDrawMode) pcb_printeroptionsIntf.Internal_GetState_PlotMode ( i);
    }

    public static TOutputPort GetState_PlotterOutputPort (this IPCB_PrinterOptions pcb_printeroptionsIntf)
    {
        return (TOutputPort) pcb_printeroptionsIntf.Internal_GetState_PlotterOutputPort (  );
    }

    public static TPlotterLanguage GetState_PlotterLanguage (this IPCB_PrinterOptions pcb_printeroptionsIntf)
    {
        return (TPlotterLanguage) pcb_printeroptionsIntf.Internal_GetState_PlotterLanguage (  );
    }

    public static PlotterPen GetState_PlotterPens (this IPCB_PrinterOptions pcb_printeroptionsIntf, int argPen)
    {
        // Each call wraps the as-cast IPlotterPen in a new PlotterPen, so two reads of the same
        // pen return separate wrapper objects.
        return new PlotterPen((object)pcb_printeroptionsIntf.Internal_GetState_PlotterPens ( argPen)as IPlotterPen );
    }

    public static uint GetState_CompositePlotMonoLayers (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
    {
        int i = (int) argL;
        // The per-layer composite values are uint and pass through unconverted; only the layer key
        // is turned into an int.
        return pcb_printeroptionsIntf.GetState_CompositePlotMonoLayers ( i) ;
    }

    public static uint GetState_CompositePlotColorLayers (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
    {
        int i = (int) argL;
        return pcb_printeroptionsIntf.GetState_CompositePlotColorLayers ( i) ;
    }

    public static bool GetState_CompositePlotLayers (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
    {
        int i = (int) argL;
        // This per-layer value is a bool flag, unlike the uint values read by the two methods
        // above.
        return pcb_printeroptionsIntf.GetState_CompositePlotLayers ( i) ;
    }

    public static int GetState_CompositePlotPens (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
    {
        int i = (int) argL;
        // Pen numbers per layer are plain ints and need no conversion.
        return pcb_printeroptionsIntf.GetState_CompositePlotPens ( i) ;
    }

    public static void SetState_OutputDriverType (this IPCB_PrinterOptions pcb_printeroptionsIntf, TOutputDriverType argValue)
    {
        int i = (int) argValue;
        pcb_printeroptionsIntf.SetState_OutputDriverType ( i) ;
    }

    public static void SetState_BatchType (this IPCB_PrinterOptions pcb_printeroptionsIntf, TPrinterBatch argValue)
    {
        int i = (int) argValue;
        pcb_printeroptionsIntf.SetState_BatchType ( i) ;
    }

    public static void SetState_CompositeType (this IPCB_PrinterOptions pcb_printeroptionsIntf, TPrinterComposite argValue)
    {
        int i = (int) argValue;
        pcb_printeroptionsIntf.SetState_CompositeType ( i) ;
    }

    public static void SetState_PlotMode (this IPCB_PrinterOptions pcb_printeroptionsIntf, TObjectId argOId, TDrawMode argValue)
    {
        int i = (int) argOId;
        // Both the object-id key and the draw mode are converted to int, mirroring
        // GetState_PlotMode.
        int j = (int) argValue;
        pcb_printeroptionsIntf.SetState_PlotMode ( i, j) ;
    }

    public static void SetState_PlotterOutputPort (this IPCB_PrinterOptions pcb_printeroptionsIntf, TOutputPort argValue)
    {
        int i = (int) argValue;
        pcb_printeroptionsIntf.SetState_PlotterOutputPort ( i) ;
    }

    public static void SetState_PlotterLanguage (this IPCB_PrinterOptions pcb_printeroptionsIntf, TPlotterLanguage argValue)
    {
        int i = (int) argValue;
        pcb_printeroptionsIntf.SetState_PlotterLanguage ( i) ;
    }

    public static void SetState_PlotterPens (this IPCB_PrinterOptions pcb_printeroptionsIntf, int argPen, PlotterPen argValue)
    {
        // The PlotterPen is handed over as IPlotterPen; argPen is the same int index
        // GetState_PlotterPens uses.
        IPlotterPen i = argValue;
        pcb_printeroptionsIntf.SetState_PlotterPens ( argPen, i) ;
    }

    public static void SetState_CompositePlotMonoLayers (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, uint argValue)
    {
        int i = (int) argL;
        // The uint value passes through as given; only the layer is converted to int.
        pcb_printeroptionsIntf.SetState_CompositePlotMonoLayers ( i, argValue) ;
    }

    public static void SetState_CompositePlotColorLayers (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, uint argValue)
    {
        int i = (int) argL;
        pcb_printeroptionsIntf.SetState_CompositePlotColorLayers ( i, argValue) ;
    }

    public static void SetState_CompositePlotLayers (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, bool argValue)
    {
        int i = (int) argL;
        pcb_printeroptionsIntf.SetState_CompositePlotLayers ( i, argValue) ;
    }

    public static void SetState_CompositePlotPens (this IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, int argValue)
    {
        int i = (int) argL;
        pcb_printeroptionsIntf.SetState_CompositePlotPens ( i, argValue) ;
    }

    public static void Import_FromParameters_GeneralOptions (this IPCB_PrinterOptions pcb_printeroptionsIntf, TUnit argDisplayUnit, string argParameters)
    {
        // Same shape as the output-options import: the unit goes in as an int and the parameter
        // string is passed unchanged.
        int i = (int) argDisplayUnit;
        pcb_printeroptionsIntf.Import_FromParameters_GeneralOptions ( i, argParameters) ;
    }
}
