/*
 * Typed wrappers over output options. The drill symbol kind converts between TDrillSymbol and int.
 * Plot and flip flags are read and written per TV6_PlotLayer, passed as its int value. General
 * options can be imported from a parameter string together with a TUnit display unit.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_OutputOptionsHelper
{
    public static TDrillSymbol GetState_DrillSymbolKind (this IPCB_OutputOptions pcb_outputoptionsIntf)
    {
        // The interface int is cast to TDrillSymbol with no validation.
        return (TDrillSymbol) pcb_outputoptionsIntf.Internal_GetState_DrillSymbolKind (  );
    }

    public static bool GetState_PlotLayer (this IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL)
    {
        // The plot layer enum is passed as its int value; GetState_FlipLayer keys its flag the
        // same way.
        int i = (int) argPL;
        return pcb_outputoptionsIntf.GetState_PlotLayer ( i) ;
    }

    public static bool GetState_FlipLayer (this IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL)
    {
        int i = (int) argPL;
        return pcb_outputoptionsIntf.GetState_FlipLayer ( i) ;
    }

    public static void SetState_DrillSymbolKind (this IPCB_OutputOptions pcb_outputoptionsIntf, TDrillSymbol argValue)
    {
        int i = (int) argValue;
        pcb_outputoptionsIntf.SetState_DrillSymbolKind ( i) ;
    }

    public static void SetState_PlotLayer (this IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL, bool argValue)
    {
        int i = (int) argPL;
        pcb_outputoptionsIntf.SetState_PlotLayer ( i, argValue) ;
    }

    public static void SetState_FlipLayer (this IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL, bool argValue)
    {
        int i = (int) argPL;
        pcb_outputoptionsIntf.SetState_FlipLayer ( i, argValue) ;
    }

    public static void Import_FromParameters_GeneralOptions (this IPCB_OutputOptions pcb_outputoptionsIntf, TUnit argDisplayUnit, string argParameters)
    {
        // The display unit is converted to int, and the parameter string is passed unchanged for
        // the interface to parse.
        int i = (int) argDisplayUnit;
        pcb_outputoptionsIntf.Import_FromParameters_GeneralOptions ( i, argParameters) ;
    }
}
