using PCB;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DXP;
using EDP;


namespace PCB
{
    /// <summary>
    /// Extension methods that give IPCB_Board typed calls. Enums go to the interface as plain ints.
    /// Sets go as DXP.TransportSet masks. Objects come back as "object" and are typed with "as", so
    /// a value of the wrong type becomes null rather than an InvalidCastException. Callers must
    /// null-check every interface result. Because these are extension methods, a null board is not
    /// caught here; it fails on the first member call.
    /// </summary>
    public static class IPCB_BoardHelper
    {
        // Gets the current display unit
        public static PCB.TUnit GetState_DisplayUnit(this PCB.IPCB_Board pcb_boardIntf)
        {
            int _Cast = 0;
            _Cast = pcb_boardIntf.Internal_GetState_DisplayUnit();
            // The raw int is cast to TUnit with no range check. A value that has no named TUnit
            // member still produces a TUnit, so switch statements over the result need a default
            // branch.
            return (PCB.TUnit)_Cast;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the current layer
        public static PCB.TV6_Layer GetState_CurrentLayer(this PCB.IPCB_Board pcb_boardIntf)
        {
            int _Cast = 0;
            _Cast = pcb_boardIntf.Internal_GetState_CurrentLayer();
            // The int is cast straight to TV6_Layer. A value outside the enum's named members is
            // not rejected here.
            return (PCB.TV6_Layer)_Cast;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gets the current layer
        public static PCB.V7_LayerBase GetState_CurrentLayerV7(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_CurrentLayerV7();
            // The wrapper is built even when the returned object is not an IV7_Layer. In that case
            // V7_LayerBase receives null instead of the method returning null, so an empty current
            // layer shows up inside the wrapper, not as a null result.
            return (new PCB.V7_LayerBase(_Cast as PCB.IV7_Layer));
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // PCB Board layer stack
        public static PCB.IPCB_LayerStack GetState_LayerStack(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_LayerStack();
            return _Cast as PCB.IPCB_LayerStack;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // List of mech layer pair
        public static PCB.IPCB_MechanicalLayerPairs GetState_MechanicalPairs(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_MechanicalPairs();
            return _Cast as PCB.IPCB_MechanicalLayerPairs;
        }

        // Gets the color corresponding to a specific layer
        public static uint GetState_LayerColor(this PCB.IPCB_Board pcb_boardIntf, PCB.TV6_Layer argL)
        {
            int _Cast = (int)0;
        
            // The layer enum crosses the interface as its underlying int value. Renumbering
            // TV6_Layer members would change which layer the board reports the colour for.
            _Cast = (int)argL;
        
            System.UInt32 _RetVal = pcb_boardIntf.GetState_LayerColor(_Cast);
            return _RetVal;
        }

        // Gives access to the current board outline
        public static PCB.IPCB_BoardOutline GetState_BoardOutline(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_BoardOutline();
            return _Cast as PCB.IPCB_BoardOutline;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        public static PCB.IPCB_Sheet GetState_PCBSheet(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_PCBSheet();
            return _Cast as PCB.IPCB_Sheet;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gives access to the board layer set manager
        public static PCB.IPCB_BoardLayerSetManager GetState_BoardLayerSetManager(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_BoardLayerSetManager();
            return _Cast as PCB.IPCB_BoardLayerSetManager;
        }

        // Gets the current snap grid unit
        public static PCB.TUnit GetState_SnapGridUnit(this PCB.IPCB_Board pcb_boardIntf)
        {
            int _Cast = 0;
            _Cast = pcb_boardIntf.Internal_GetState_SnapGridUnit();
            return (PCB.TUnit)_Cast;
        }

        // Gets the current big visible grid unit
        public static PCB.TUnit GetState_BigVisibleGridUnit(this PCB.IPCB_Board pcb_boardIntf)
        {
            int _Cast = 0;
            _Cast = pcb_boardIntf.Internal_GetState_BigVisibleGridUnit();
            return (PCB.TUnit)_Cast;
        }

        // Gets the current visible grid unit
        public static PCB.TUnit GetState_VisibleGridUnit(this PCB.IPCB_Board pcb_boardIntf)
        {
            int _Cast = 0;
            _Cast = pcb_boardIntf.Internal_GetState_VisibleGridUnit();
            return (PCB.TUnit)_Cast;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gets the State of the PCB options for output
        public static PCB.IPCB_OutputOptions GetState_OutputOptions(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_OutputOptions();
            return _Cast as PCB.IPCB_OutputOptions;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gets the State of the PCB options for ECO generation
        public static PCB.IPCB_ECOOptions GetState_ECOOptions(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_ECOOptions();
            return _Cast as PCB.IPCB_ECOOptions;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gets the State of the PCB options for Gerber generation
        public static PCB.IPCB_GerberOptions GetState_GerberOptions(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_GerberOptions();
            return _Cast as PCB.IPCB_GerberOptions;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gets the State of the PCB printer options.
        public static PCB.IPCB_PrinterOptions GetState_PrinterOptions(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_PrinterOptions();
            return _Cast as PCB.IPCB_PrinterOptions;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gets the State of the PCB placer options
        public static PCB.IPCB_AdvancedPlacerOptions GetState_PlacerOptions(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_PlacerOptions();
            return _Cast as PCB.IPCB_AdvancedPlacerOptions;
        }

        // Determines if a layer is displayed.
        public static bool GetState_LayerIsDisplayed(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer _Cast = null;
            
            // Assigning V7_LayerBase to IV7_Layer relies on a conversion between the two types. A
            // null argL becomes a null layer for the interface call.
            _Cast = argL;
        
            System.Boolean _RetVal = pcb_boardIntf.GetState_LayerIsDisplayed(_Cast);
            return _RetVal;
        }

        // Determines if a layer is used.
        public static bool GetState_LayerIsUsed(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argL;
        
            System.Boolean _RetVal = pcb_boardIntf.GetState_LayerIsUsed(_Cast);
            return _RetVal;
        }

        // Returns the net name for an internal plane layer
        public static string GetState_InternalPlaneNetName(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argL;
        
            System.String _RetVal = pcb_boardIntf.GetState_InternalPlaneNetName(_Cast);
            return _RetVal;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        public static PCB.IPCB_DrillLayerPair GetState_LayerPair(this PCB.IPCB_Board pcb_boardIntf, System.Int32 argI)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_LayerPair(argI);
            return _Cast as PCB.IPCB_DrillLayerPair;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // This function exists because it is much faster finding the interface by
        // reversing the lookup. We don't need to need to inspect the index of each 
        // LPair returned by their V6_Layer Layer[1] component.
        public static PCB.IPCB_DrillLayerPair GetState_LayerPairByPair(this PCB.IPCB_Board pcb_boardIntf, PCB.TV6_Layer argLowLay, PCB.TV6_Layer argHighLay)
        {
            int _Cast = (int)0;
            int _Cast2 = (int)0;
        
            // The low and high layers are kept in their own order. Passing them swapped asks for a
            // different pair, and the result may then come back null.
            _Cast = (int)argLowLay;
            _Cast2 = (int)argHighLay;
        
            object _Cast3 = null;
            _Cast3 = pcb_boardIntf.Internal_GetState_LayerPairByPair(_Cast, _Cast2);
            return _Cast3 as PCB.IPCB_DrillLayerPair;
        }

        // Get the designator display mode
        public static PCB.TDesignatorDisplayMode GetState_DesignatorDisplayMode(this PCB.IPCB_Board pcb_boardIntf)
        {
            int _Cast = 0;
            _Cast = pcb_boardIntf.Internal_GetState_DesignatorDisplayMode();
            // No range check on the cast. Unknown mode values from the interface become unnamed
            // TDesignatorDisplayMode values.
            return (PCB.TDesignatorDisplayMode)_Cast;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Selected object
        public static PCB.IPCB_Primitive GetState_SelectecObject(this PCB.IPCB_Board pcb_boardIntf, System.Int32 argI)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_SelectecObject(argI);
            // argI is passed through unchecked. An index with no selected object behind it yields
            // whatever the interface returns, which reaches the caller as null when it is not an
            // IPCB_Primitive.
            return _Cast as PCB.IPCB_Primitive;
        }

        // Returns true if the rule name is unique
        public static bool RuleNameUnique(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Rule argRule, System.String argName)
        {
            object _Cast = null;
        
            // The rule is handed over as a plain object. Passing null is not checked here and is
            // left to the interface.
            _Cast = argRule;
        
            System.Boolean _RetVal = pcb_boardIntf.RuleNameUnique(_Cast, argName);
            return _RetVal;
        }

        // Returns true if the net name is unique
        public static bool NetNameIsUnique(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Net argNet, System.String argName)
        {
            object _Cast = null;
        
            _Cast = argNet;
        
            System.Boolean _RetVal = pcb_boardIntf.NetNameIsUnique(_Cast, argName);
            return _RetVal;
        }

        // Returns true if the pair name is unique
        public static bool DifferentialPairNameIsUnique(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_DifferentialPair argDifferentialPair, System.String argName)
        {
            object _Cast = null;
        
            _Cast = argDifferentialPair;
        
            System.Boolean _RetVal = pcb_boardIntf.DifferentialPairNameIsUnique(_Cast, argName);
            return _RetVal;
        }

        // Returns true if the class name is unique in its kind
        public static bool ClassNameIsUnique(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_ObjectClass argObjectClass, System.String argName)
        {
            object _Cast = null;
        
            _Cast = argObjectClass;
        
            System.Boolean _RetVal = pcb_boardIntf.ClassNameIsUnique(_Cast, argName);
            return _RetVal;
        }

        // Sets the current layer
        public static void SetState_CurrentLayerV7(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argValue)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argValue;
            pcb_boardIntf.SetState_CurrentLayerV7(_Cast);
        }

        // Determines if a layer is displayed.
        public static void SetState_LayerIsDisplayed(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argL, System.Boolean argB)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argL;
            pcb_boardIntf.SetState_LayerIsDisplayed(_Cast, argB);
        }

        // Determines if a layer is used.
        public static void SetState_LayerIsUsed(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argL, System.Boolean argB)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argL;
            pcb_boardIntf.SetState_LayerIsUsed(_Cast, argB);
        }

        // Sets the net name for an internal plane layer
        public static void SetState_InternalPlaneNetName(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argL, System.String argNetName)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argL;
            pcb_boardIntf.SetState_InternalPlaneNetName(_Cast, argNetName);
        }

        // Sets the current display unit
        public static void SetState_DisplayUnit(this PCB.IPCB_Board pcb_boardIntf, PCB.TUnit argValue)
        {
            int _Cast = (int)0;
        
            // The enum's underlying int is what the board stores. This must stay the inverse of
            // the cast in GetState_DisplayUnit so that a set followed by a get round-trips.
            _Cast = (int)argValue;
            pcb_boardIntf.SetState_DisplayUnit(_Cast);
        }

        // Sets the current Snap Grid unit
        public static void SetState_SnapGridUnit(this PCB.IPCB_Board pcb_boardIntf, PCB.TUnit argValue)
        {
            int _Cast = (int)0;
        
            // Mirror of the cast in GetState_SnapGridUnit.
            _Cast = (int)argValue;
            pcb_boardIntf.SetState_SnapGridUnit(_Cast);
        }

        // Sets the current Big Visible Grid unit
        public static void SetState_BigVisibleGridUnit(this PCB.IPCB_Board pcb_boardIntf, PCB.TUnit argValue)
        {
            int _Cast = (int)0;
        
            // Mirror of the cast in GetState_BigVisibleGridUnit.
            _Cast = (int)argValue;
            pcb_boardIntf.SetState_BigVisibleGridUnit(_Cast);
        }

        // Sets the current Visible Grid unit
        public static void SetState_VisibleGridUnit(this PCB.IPCB_Board pcb_boardIntf, PCB.TUnit argValue)
        {
            int _Cast = (int)0;
        
            // Mirror of the cast in GetState_VisibleGridUnit.
            _Cast = (int)argValue;
            pcb_boardIntf.SetState_VisibleGridUnit(_Cast);
        }

        // sets the designator display mode
        public static void SetState_DesignatorDisplayMode(this PCB.IPCB_Board pcb_boardIntf, PCB.TDesignatorDisplayMode argMode)
        {
            int _Cast = (int)0;
        
            // Mirror of the cast in GetState_DesignatorDisplayMode.
            _Cast = (int)argMode;
            pcb_boardIntf.SetState_DesignatorDisplayMode(_Cast);
        }

        // This method is similar to 'SelectObject' but it doesn't do any actual View Manager
        // highlighting. There may have been other graphical aspects to SelectObject that are
        // better placed in other methods so that SelectObject doesn't incur any timing
        // penalties from code that is called as a part of SelectObject - like the
        // 'SetState_Navigate_HighlightObjectList' function.
        public static void AddObjectToHighlightObjectList(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argiPrimitive)
        {
            object _Cast = null;
            
            // The primitive is only queued in the highlight list here. It has no visible effect
            // until SetState_Navigate_HighlightObjectList processes the list.
            _Cast = argiPrimitive;
            pcb_boardIntf.AddObjectToHighlightObjectList(_Cast);
        }

        // Highlights the objects in the highlight object list
        public static void SetState_Navigate_HighlightObjectList(this PCB.IPCB_Board pcb_boardIntf, EDP.THighlightMethodSet argHighlightMethods, System.Boolean argClearExisting)
        {
            // The highlight method set is flattened into a bit mask before crossing the interface.
            // The second argument of GetSetMask is passed as given; keep it identical to the one
            // used wherever THighlightMethod sets are converted, or the two sides will disagree on
            // the mask.
            DXP.ITransportSet _Cast = new DXP.TransportSet(DXP.SetHelper<EDP.THighlightMethod>.GetSetMask(argHighlightMethods, 8));
        
            pcb_boardIntf.SetState_Navigate_HighlightObjectList(_Cast, argClearExisting);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        public static PCB.CoordRect WindowBoundingRectangle(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_WindowBoundingRectangle();
            // A CoordRect is always constructed. If the interface returns something other than an
            // ICoordRect, the constructor is handed null rather than this method failing, so what
            // that yields depends on CoordRect.
            return (new PCB.CoordRect(_Cast as PCB.ICoordRect));
        }

        public static System.Int32 LayerPositionInSet(this PCB.IPCB_Board pcb_boardIntf, PCB.TV6_LayerSet argLayerSet, PCB.IPCB_LayerObject argLayerObj)
        {
            // The layer set becomes a transport mask. The same argument to GetSetMask is used for
            // every TV6_Layer set in this file; changing it in one place only would make these
            // calls encode layer sets differently from the rest.
            DXP.ITransportSet _Cast = new DXP.TransportSet(DXP.SetHelper<PCB.TV6_Layer>.GetSetMask(argLayerSet, 83));
        
            object _Cast2 = null;
        
            _Cast2 = argLayerObj;
        
            System.Int32 _RetVal = pcb_boardIntf.LayerPositionInSet(_Cast, _Cast2);
            return _RetVal;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates and returns a board iterator
        public static PCB.IPCB_BoardIterator BoardIterator_Create(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_BoardIterator_Create();
            return _Cast as PCB.IPCB_BoardIterator;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        public static PCB.IPCB_SpatialIterator SpatialIterator_Create(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_SpatialIterator_Create();
            return _Cast as PCB.IPCB_SpatialIterator;
        }

        public static void AddPCBObject(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPCBObject)
        {
            object _Cast = null;
        
            _Cast = argPCBObject;
            pcb_boardIntf.AddPCBObject(_Cast);
        }

        public static void RemovePCBObject(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPCBObject)
        {
            object _Cast = null;
        
            _Cast = argPCBObject;
            pcb_boardIntf.RemovePCBObject(_Cast);
        }

        // Gets the count of all primitives stored in the design
        public static System.Int32 GetPrimitiveCount(this PCB.IPCB_Board pcb_boardIntf, PCB.TObjectSet argObjSet, PCB.TV6_LayerSet argLayerSet, PCB.TIterationMethod argMethod)
        {
            // Two independent masks are built here. The object set uses the TObjectId width and
            // the layer set uses the TV6_Layer width. Swapping the generic type or the width
            // between them would encode one set with the other's layout.
            DXP.ITransportSet _Cast = new DXP.TransportSet(DXP.SetHelper<PCB.TObjectId>.GetSetMask(argObjSet, 27));
        
            DXP.ITransportSet _Cast2 = new DXP.TransportSet(DXP.SetHelper<PCB.TV6_Layer>.GetSetMask(argLayerSet, 83));
        
            int _Cast3 = (int)0;
        
            // The iteration method is sent as its int value, so its enum numbering must match what
            // the interface expects.
            _Cast3 = (int)argMethod;
        
            System.Int32 _RetVal = pcb_boardIntf.GetPrimitiveCount(_Cast, _Cast2, _Cast3);
            return _RetVal;
        }

        // Invalidates and redraws a single primitive using ONLY the view manager.
        public static void ViewManager_GraphicallyInvalidatePrimitive(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPCBObject)
        {
            object _Cast = null;
            
            _Cast = argPCBObject;
            pcb_boardIntf.ViewManager_GraphicallyInvalidatePrimitive(_Cast);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the component which found based on the RefDes string.
        public static PCB.IPCB_Component GetPcbComponentByRefDes(this PCB.IPCB_Board pcb_boardIntf, string argValue)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetPcbComponentByRefDes(argValue);
            return _Cast as PCB.IPCB_Component;
        }

        // Shows a single primitive using ONLY the view manager.
        public static void ShowPCBObject(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPCBObject)
        {
            object _Cast = null;
            
            _Cast = argPCBObject;
            pcb_boardIntf.ShowPCBObject(_Cast);
        }

        // Hides a single primitive using ONLY the view manager.
        public static void HidePCBObject(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPCBObject)
        {
            object _Cast = null;
            
            _Cast = argPCBObject;
            pcb_boardIntf.HidePCBObject(_Cast);
        }

        // Inverts a single primitive using ONLY the view manager.
        public static void InvertPCBObject(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPCBObject)
        {
            object _Cast = null;
            
            _Cast = argPCBObject;
            pcb_boardIntf.InvertPCBObject(_Cast);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates a Board Outline object.
        public static PCB.IPCB_BoardOutline CreateBoardOutline(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_CreateBoardOutline();
            return _Cast as PCB.IPCB_BoardOutline;
        }

        // Rebuilds the vectored outline from the layer passed (usually mechlayer1)
        public static void RebuildBoardOutline(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argDefiningLayer)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argDefiningLayer;
            pcb_boardIntf.RebuildBoardOutline(_Cast);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // function is used to find the primitives at the cursor location, or
        // which cross the specified X,Y coordinates location.
        public static PCB.IPCB_Primitive GetObjectAtCursor(this PCB.IPCB_Board pcb_boardIntf, PCB.TObjectSet argObjectSet, PCB.TV6_LayerSet argLayerSet, string argStatusBarText)
        {
            // Object and layer filters are encoded with the same widths as in GetPrimitiveCount,
            // so a given TObjectSet or TV6_LayerSet gives one mask in every call.
            DXP.ITransportSet _Cast = new DXP.TransportSet(DXP.SetHelper<PCB.TObjectId>.GetSetMask(argObjectSet, 27));
        
            DXP.ITransportSet _Cast2 = new DXP.TransportSet(DXP.SetHelper<PCB.TV6_Layer>.GetSetMask(argLayerSet, 83));
        
            object _Cast3 = null;
            _Cast3 = pcb_boardIntf.Internal_GetObjectAtCursor(_Cast, _Cast2, argStatusBarText);
            return _Cast3 as PCB.IPCB_Primitive;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Hit test for objects at specified coordinates
        public static PCB.IPCB_Primitive GetObjectAtXYAskUserIfAmbiguous(this PCB.IPCB_Board pcb_boardIntf, int argHitX, int argHitY, PCB.TObjectSet argObjectSet, PCB.TV6_LayerSet argLayerSet, PCB.TEditingAction argction)
        {
            // The filters are encoded exactly as in GetObjectAtCursor. The hit coordinates go
            // through unchanged, in the board's own integer coordinate units.
            DXP.ITransportSet _Cast = new DXP.TransportSet(DXP.SetHelper<PCB.TObjectId>.GetSetMask(argObjectSet, 27));
        
            DXP.ITransportSet _Cast2 = new DXP.TransportSet(DXP.SetHelper<PCB.TV6_Layer>.GetSetMask(argLayerSet, 83));
        
            int _Cast3 = (int)0;
            // The editing action is forwarded as an int, unchecked.
            _Cast3 = (int)argction;
            object _Cast4 = null;
            _Cast4 = pcb_boardIntf.Internal_GetObjectAtXYAskUserIfAmbiguous(argHitX, argHitY, _Cast, _Cast2, _Cast3);
            return _Cast4 as PCB.IPCB_Primitive;
        }

        // Gets the count of the currently selected objects
        public static int ContextMenuObjectCount(this PCB.IPCB_Board pcb_boardIntf, PCB.TObjectId argObjectId)
        {
            int _Cast = (int)0;
        
            // A single object kind is sent as a plain int, not as a set mask, unlike the filters
            // elsewhere in this file.
            _Cast = (int)argObjectId;
        
            System.Int32 _RetVal = pcb_boardIntf.ContextMenuObjectCount(_Cast);
            return _RetVal;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        public static PCB.IPCB_Primitive GetLastClickedObject(this PCB.IPCB_Board pcb_boardIntf, PCB.TObjectSet argObjectSet, PCB.TEditingAction argction)
        {
            // Only an object filter is sent here, with no layer filter, so the last clicked object
            // is matched by kind alone.
            DXP.ITransportSet _Cast = new DXP.TransportSet(DXP.SetHelper<PCB.TObjectId>.GetSetMask(argObjectSet, 27));
        
            int _Cast2 = (int)0;
            _Cast2 = (int)argction;
            object _Cast3 = null;
            _Cast3 = pcb_boardIntf.Internal_GetLastClickedObject(_Cast, _Cast2);
            return _Cast3 as PCB.IPCB_Primitive;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Find the dominant rule for an object
        public static PCB.IPCB_Rule FindDominantRuleForObject(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPrimitive, PCB.TRuleKind argRuleKind)
        {
            object _Cast = null;
        
            _Cast = argPrimitive;
        
            int _Cast2 = (int)0;
            // The rule kind goes as an int. A null result means either that no dominant rule was
            // returned or that the returned object was not an IPCB_Rule.
            _Cast2 = (int)argRuleKind;
            object _Cast3 = null;
            _Cast3 = pcb_boardIntf.Internal_FindDominantRuleForObject(_Cast, _Cast2);
            return _Cast3 as PCB.IPCB_Rule;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Find the dominant rule for a pair of objects
        public static PCB.IPCB_Rule FindDominantRuleForObjectPair(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPrimitive1, PCB.IPCB_Primitive argPrimitive2, PCB.TRuleKind argRuleKind)
        {
            object _Cast = null;
        
            _Cast = argPrimitive1;
        
            object _Cast2 = null;
        
            _Cast2 = argPrimitive2;
        
            int _Cast3 = (int)0;
            // The order of the two primitives is preserved, and the rule kind is cast as in
            // FindDominantRuleForObject.
            _Cast3 = (int)argRuleKind;
            object _Cast4 = null;
            _Cast4 = pcb_boardIntf.Internal_FindDominantRuleForObjectPair(_Cast, _Cast2, _Cast3);
            return _Cast4 as PCB.IPCB_Rule;
        }

        // Finds the real clearance between objects
        public static int PrimPrimDistance(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argPrimitive1, PCB.IPCB_Primitive argPrimitive2)
        {
            object _Cast = null;
        
            _Cast = argPrimitive1;
        
            object _Cast2 = null;
        
            _Cast2 = argPrimitive2;
        
            System.Int32 _RetVal = pcb_boardIntf.PrimPrimDistance(_Cast, _Cast2);
            return _RetVal;
        }

        // Initialize the net for analysis.
        public static void AnalyzeNet(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Net argNet)
        {
            object _Cast = null;
        
            _Cast = argNet;
            pcb_boardIntf.AnalyzeNet(_Cast);
        }

        // Routine to call at end of Autoroute on a net by net basis to clean up any tracks in a net that overlap.
        public static void CleanNet(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Net argNet)
        {
            object _Cast = null;
        
            _Cast = argNet;
            pcb_boardIntf.CleanNet(_Cast);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // returns an object holding current design metrics.
        public static PCB.IPCB_PrimitiveCounter GetPrimitiveCounter(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetPrimitiveCounter();
            return _Cast as PCB.IPCB_PrimitiveCounter;
        }

        // Process the request to redraw the board to the device context supplied. Useful for impress to metafile functions
        public static void ReDrawToDC(this PCB.IPCB_Board pcb_boardIntf, System.UInt32 argDC, System.Int32 argPrintKind, System.Int32 argPrintWhat, PCB.TV6_LayerSet argLayers)
        {
            // The layer set is the only argument converted. The DC handle and the two print ints
            // are forwarded untouched, so their meaning is set entirely by the interface.
            DXP.ITransportSet _Cast = new DXP.TransportSet(DXP.SetHelper<PCB.TV6_Layer>.GetSetMask(argLayers, 83));
        
            pcb_boardIntf.ReDrawToDC(argDC, argPrintKind, argPrintWhat, _Cast);
        }

        // routine to force a plane to redraw ScratchDrawingSurface.
        public static void InvalidatePlane(this PCB.IPCB_Board pcb_boardIntf, PCB.TV6_Layer argL)
        {
            int _Cast = (int)0;
        
            // The plane layer is identified by its TV6_Layer int, not by a V7 layer wrapper.
            _Cast = (int)argL;
            pcb_boardIntf.InvalidatePlane(_Cast);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Return the main graphical view of this board document
        public static PCB.IPCB_GraphicalView GetState_MainGraphicalView(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_MainGraphicalView();
            return _Cast as PCB.IPCB_GraphicalView;
        }

        // Provides access to the DRC function.  This function will cause the design rule check to run.
        // This function may take a long time because it causes the entire board to be checked.
        public static System.Boolean RunBatchDesignRuleCheck(this PCB.IPCB_Board pcb_boardIntf, string argReportFilename, PCB.TDRCReportFileFormat argDRCReportFormat, System.Boolean argDisplayReportFile, System.Boolean argPublishToWeb)
        {
            int _Cast = (int)0;
        
            // The report format crosses as an int. The filename and flags are forwarded unchanged.
            _Cast = (int)argDRCReportFormat;
        
            System.Boolean _RetVal = pcb_boardIntf.RunBatchDesignRuleCheck(argReportFilename, _Cast, argDisplayReportFile, argPublishToWeb);
            return _RetVal;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates and returns a new Layer iterator for iterating through a Layer Set.
        public static PCB.IPCB_LayerObjectIterator LayerIterator(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_LayerIterator();
            return _Cast as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates and returns a new Layer iterator that included the non-editable layers for iterating through a Layer Set.
        public static PCB.IPCB_LayerObjectIterator LayerIterator_IncludeNonEditable(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_LayerIterator_IncludeNonEditable();
            return _Cast as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates and returns a new Layer iterator for iterating through a mechanical Layer Set (non-electrical layers).
        public static PCB.IPCB_LayerObjectIterator MechanicalLayerIterator(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_MechanicalLayerIterator();
            return _Cast as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates and returns a new Layer iterator for iterating through an electrical Layer Set.
        public static PCB.IPCB_LayerObjectIterator ElectricalLayerIterator(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_ElectricalLayerIterator();
            return _Cast as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates and returns a new Layer iterator for iterating through a Signal Layer Set.
        public static PCB.IPCB_LayerObjectIterator SignalLayerIterator(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_SignalLayerIterator();
            return _Cast as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Creates and returns a new Layer iterator for iterating through the internal plane layers in the layer stack.
        public static PCB.IPCB_LayerObjectIterator InternalPlaneLayerIterator(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_InternalPlaneLayerIterator();
            return _Cast as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides an set of mechanical layers. This is used to mirror the Layer Emulated collections. To enforce a level of polymorphism, these will be a read only object.
        public static PCB.IPCB_LayerSet MechanicalLayers(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_MechanicalLayers();
            return _Cast as PCB.IPCB_LayerSet;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides an set of electrical layers. This is used to mirror the Layer Emulated collections. To enforce a level of polymorphism, these will be a read only object.
        public static PCB.IPCB_LayerSet ElectricalLayers(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_ElectricalLayers();
            return _Cast as PCB.IPCB_LayerSet;
        }

        public static System.String LayerName(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argL;
        
            System.String _RetVal = pcb_boardIntf.LayerName(_Cast);
            return _RetVal;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides access to the set of visible layers.
        public static PCB.IPCB_LayerSet VisibleLayers(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_VisibleLayers();
            return _Cast as PCB.IPCB_LayerSet;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Gets the PCB 3D movie manager
        public static PCB.IPCB_3DMovieManager GetState_PCB3DMovieManager(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_PCB3DMovieManager();
            return _Cast as PCB.IPCB_3DMovieManager;
        }

        public static void AddLayerPair(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argLowLayer, PCB.V7_LayerBase argHighLayer)
        {
            PCB.IV7_Layer _Cast = null;
            
            // The low and high layers keep their positions in the call; swapping the arguments
            // describes a different pair.
            _Cast = argLowLayer;
        
            PCB.IV7_Layer _Cast2 = null;
            
            _Cast2 = argHighLayer;
            pcb_boardIntf.AddLayerPair(_Cast, _Cast2);
        }

        public static PCB.TDrawMode GetState_DrawMode(this PCB.IPCB_Board pcb_boardIntf, PCB.TObjectId argOId)
        {
            int _Cast = (int)0;
        
            // The object kind goes as an int.
            _Cast = (int)argOId;
        
            System.Int32 _RetVal = pcb_boardIntf.Internal_GetState_DrawMode(_Cast);
            // The returned int becomes TDrawMode without validation.
            return (PCB.TDrawMode)_RetVal;
        }

        public static void SetState_DrawMode(this PCB.IPCB_Board pcb_boardIntf, PCB.TObjectId argOId, PCB.TDrawMode argValue)
        {
            int _Cast = (int)0;
            int _Cast2 = (int)0;
        
            // The object kind and the draw mode both go as ints, in this order. Keep it matching
            // the interface signature, because both are plain ints and the compiler cannot catch a
            // swap.
            _Cast = (int)argOId;
        
            _Cast2 = (int)argValue;
            pcb_boardIntf.SetState_DrawMode(_Cast, _Cast2);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Destroys the specified board iterator
        public static void BoardIterator_Destroy(this PCB.IPCB_Board pcb_boardIntf, ref PCB.IPCB_BoardIterator argIterator)
        {
            // The iterator is boxed into an object local only because the interface takes "ref
            // object". Whatever the interface leaves in that slot is written back to the caller's
            // variable. If the slot is no longer an IPCB_BoardIterator, the "as" cast puts null
            // there, so the caller's reference must not be reused after this call.
            object _Cast = argIterator;
            pcb_boardIntf.BoardIterator_Destroy(ref _Cast);
            argIterator = (_Cast as PCB.IPCB_BoardIterator);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Destroys the specified spatial iterator
        public static void SpatialIterator_Destroy(this PCB.IPCB_Board pcb_boardIntf, ref PCB.IPCB_SpatialIterator argIterator)
        {
            // Same ref round trip as BoardIterator_Destroy. The caller's variable receives what
            // the interface leaves behind, typed with "as", so it becomes null if the slot is
            // cleared or holds another type.
            object _Cast = argIterator;
            pcb_boardIntf.SpatialIterator_Destroy(ref _Cast);
            argIterator = (_Cast as PCB.IPCB_SpatialIterator);
        }

        public static void DispatchMessage(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Primitive argSource, PCB.IPCB_Primitive argDestination, System.UInt16 argMessageID, PCB.IPCB_Primitive argMessageData)
        {
            object _Cast = null;
        
            _Cast = argSource;
        
            object _Cast2 = null;
        
            _Cast2 = argDestination;
        
            object _Cast3 = null;
        
            _Cast3 = argMessageData;
            // The message id is a UInt16 forwarded unchanged. The source, destination and data
            // primitives are passed as objects, and nulls are not checked here.
            pcb_boardIntf.DispatchMessage(_Cast, _Cast2, argMessageID, _Cast3);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Property MasterStack
        public static PCB.IPCB_MasterLayerStack GetState_MasterStack(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_MasterStack();
            return _Cast as PCB.IPCB_MasterLayerStack;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Property LayerStack_V7
        public static PCB.IPCB_LayerStack_V7 GetState_LayerStack_V7(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_LayerStack_V7();
            return _Cast as PCB.IPCB_LayerStack_V7;
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Viewport accessor
        public static PCB.IPCB_Viewport GetState_Viewport(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GetState_Viewport();
            return _Cast as PCB.IPCB_Viewport;
        }

        // Viewport accessor
        public static void SetState_Viewport(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Viewport argValue)
        {
            object _Cast = null;
        
            _Cast = argValue;
            pcb_boardIntf.SetState_Viewport(_Cast);
        }

        public static PCB.TPCBMeshViewMode GetState_MeshViewMode(this PCB.IPCB_Board pcb_boardIntf, System.Int32 argID)
        {
            // The mesh id is passed straight through, and the int result is cast to
            // TPCBMeshViewMode without a range check.
            System.Int32 _RetVal = pcb_boardIntf.Internal_GetState_MeshViewMode(argID);
            return (PCB.TPCBMeshViewMode)_RetVal;
        }

        public static void SetState_MeshViewMode(this PCB.IPCB_Board pcb_boardIntf, System.Int32 argID, PCB.TPCBMeshViewMode argViewMode)
        {
            int _Cast = (int)0;
        
            // Mirror of the cast in GetState_MeshViewMode; the id is forwarded untouched.
            _Cast = (int)argViewMode;
            pcb_boardIntf.SetState_MeshViewMode(argID, _Cast);
        }

        //  This function extracts the data from the pcb_boardIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // The Areas Of Interest Rectangle
        public static PCB.CoordRect GraphicalView_ViewportRect(this PCB.IPCB_Board pcb_boardIntf)
        {
            object _Cast = null;
            _Cast = pcb_boardIntf.Internal_GraphicalView_ViewportRect();
            // Same pattern as WindowBoundingRectangle. The rectangle wrapper is created even when
            // the returned object is not an ICoordRect, with null passed to its constructor.
            return (new PCB.CoordRect(_Cast as PCB.ICoordRect));
        }

        // Adds a filled polygon to the 3DBody rendering list
        public static System.Int32 AddPolygonMesh(this PCB.IPCB_Board pcb_boardIntf, PCB.IPCB_Contour argShape, int argz, uint argColor)
        {
            object _Cast = null;
        
            _Cast = argShape;
        
            System.Int32 _RetVal = pcb_boardIntf.AddPolygonMesh(_Cast, argz, argColor);
            return _RetVal;
        }

        // Determines ViewConfig colour
        public static uint GetState_ViewConfigColor2D(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argLayer)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argLayer;
        
            System.UInt32 _RetVal = pcb_boardIntf.GetState_ViewConfigColor2D(_Cast);
            return _RetVal;
        }

        // Determines ViewConfig Opacty
        public static float GetState_ViewConfigOpacity2D(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argLayer, PCB.TObjectId argObjectId)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argLayer;
        
            int _Cast2 = (int)0;
        
            // The layer and the object kind travel as two differently typed arguments: IV7_Layer
            // and int.
            _Cast2 = (int)argObjectId;
        
            System.Single _RetVal = pcb_boardIntf.GetState_ViewConfigOpacity2D(_Cast, _Cast2);
            return _RetVal;
        }

        // Determines the configured colour of the specified layer
        public static uint GetState_ViewConfigColor3D(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argLayer)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argLayer;
        
            System.UInt32 _RetVal = pcb_boardIntf.GetState_ViewConfigColor3D(_Cast);
            return _RetVal;
        }

        // Determines the configured opacity of the specified layer; values between 0 (transparent) and 1 (opaque)
        public static float GetState_ViewConfigOpacity3D(this PCB.IPCB_Board pcb_boardIntf, PCB.V7_LayerBase argLayer)
        {
            PCB.IV7_Layer _Cast = null;
            
            _Cast = argLayer;
        
            System.Single _RetVal = pcb_boardIntf.GetState_ViewConfigOpacity3D(_Cast);
            return _RetVal;
        }
    }
    
    /// <summary>
    /// Extension helpers for IPCB_LayerStackBase, following the same pattern as IPCB_BoardHelper.
    /// The TLayerClassID argument is cast to int and passed on unchecked. Returned layer objects
    /// and iterators come back through "as", so a result of an unexpected type arrives as null
    /// rather than as an exception.
    /// </summary>
    public static class IPCB_LayerStackBaseHelper
    {
        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides back the layers in the layerstack that belong to the layerclassid in the layerstack.
        // For e.g  nLayerCount = Count(eLayerClass_All)
        public static int Count_1(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT)
        {
            int _Cast = (int)0;
        
            // The class id is sent as an int, so the count covers whatever class that value names
            // on the interface side.
            _Cast = (int)argT;
        
            System.Int32 _RetVal = pcb_layerstackbaseIntf.Count_1(_Cast);
            return _RetVal;
        }

        // Counts the number of layers in the LayerStack starting from start plane to stop plane for the specified layerclassid.
        // For e.g  nLayerCount = Count(RefStop, eLayerClass_Electrical, RefStart)
        public static int Count_2(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT, PCB.IPCB_LayerObject argStart, PCB.IPCB_LayerObject argStop)
        {
            int _Cast = (int)0;
        
            _Cast = (int)argT;
        
            // The start and stop layers are passed as objects in start, stop order, after the
            // class id.
            object _Cast2 = null;
        
            _Cast2 = argStart;
        
            object _Cast3 = null;
        
            _Cast3 = argStop;
        
            System.Int32 _RetVal = pcb_layerstackbaseIntf.Count_2(_Cast, _Cast2, _Cast3);
            return _RetVal;
        }

        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides an iterator object to walk the layerstack.
        public static PCB.IPCB_LayerObjectIterator Iterator(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf)
        {
            object _Cast = null;
            _Cast = pcb_layerstackbaseIntf.Internal_Iterator();
            return _Cast as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides an iterator object to walk the layerstack using the specified LayerClassID. 
        // This will include both ends of the planes.
        public static PCB.IPCB_LayerObjectIterator Iterator_1(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT)
        {
            int _Cast = (int)0;
        
            _Cast = (int)argT;
        
            object _Cast2 = null;
            _Cast2 = pcb_layerstackbaseIntf.Internal_Iterator_1(_Cast);
            return _Cast2 as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides an iterator object to walk the layerstack using the specified LayerClassId from any start to the stop plane specified.
        // This will include both ends of the planes.
        public static PCB.IPCB_LayerObjectIterator Iterator_2(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT, PCB.IPCB_LayerObject argStart, PCB.IPCB_LayerObject argStop)
        {
            int _Cast = (int)0;
        
            _Cast = (int)argT;
        
            // Start and stop go in the same order as in Count_2. The result is null when the
            // returned object is not an iterator.
            object _Cast2 = null;
        
            _Cast2 = argStart;
        
            object _Cast3 = null;
        
            _Cast3 = argStop;
        
            object _Cast4 = null;
            _Cast4 = pcb_layerstackbaseIntf.Internal_Iterator_2(_Cast, _Cast2, _Cast3);
            return _Cast4 as PCB.IPCB_LayerObjectIterator;
        }

        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the first matching layer in the layer stack based on the classID passed in
        public static PCB.IPCB_LayerObject First(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT)
        {
            int _Cast = (int)0;
        
            _Cast = (int)argT;
        
            object _Cast2 = null;
            _Cast2 = pcb_layerstackbaseIntf.Internal_First(_Cast);
            return _Cast2 as PCB.IPCB_LayerObject;
        }

        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the last matching layer in the layer stack based on the classID passed in.
        public static PCB.IPCB_LayerObject Last(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT)
        {
            int _Cast = (int)0;
        
            _Cast = (int)argT;
        
            object _Cast2 = null;
            _Cast2 = pcb_layerstackbaseIntf.Internal_Last(_Cast);
            return _Cast2 as PCB.IPCB_LayerObject;
        }

        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the next object in the layerstack.
        public static PCB.IPCB_LayerObject Next(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT, PCB.IPCB_LayerObject argRefLayer)
        {
            int _Cast = (int)0;
        
            _Cast = (int)argT;
        
            // The reference layer is the position to step from. The result is null at the end of
            // the stack if the interface returns nothing there.
            object _Cast2 = null;
        
            _Cast2 = argRefLayer;
        
            object _Cast3 = null;
            _Cast3 = pcb_layerstackbaseIntf.Internal_Next(_Cast, _Cast2);
            return _Cast3 as PCB.IPCB_LayerObject;
        }

        //  This function extracts the data from the pcb_layerstackbaseIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the previous object in the layerstack.
        public static PCB.IPCB_LayerObject Previous(this PCB.IPCB_LayerStackBase pcb_layerstackbaseIntf, PCB.TLayerClassID argT, PCB.IPCB_LayerObject argRefLayer)
        {
            int _Cast = (int)0;
        
            _Cast = (int)argT;
        
            // Same as Next, stepping the other way; null comes back when there is no earlier layer
            // of that class.
            object _Cast2 = null;
        
            _Cast2 = argRefLayer;
        
            object _Cast3 = null;
            _Cast3 = pcb_layerstackbaseIntf.Internal_Previous(_Cast, _Cast2);
            return _Cast3 as PCB.IPCB_LayerObject;
        }
    }
    
    /// <summary>
    /// Extension helpers for IPCB_LayerStack. They pass TV6_Layer values as raw ints and
    /// V7_LayerBase values as IV7_Layer, and they type returned objects with "as", so any of the
    /// getters may yield null.
    /// </summary>
    public static class IPCB_LayerStackHelper
    {
        //  This function extracts the data from the pcb_layerstackIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Provides a reference back to the board this layerobject belongs to.
        public static PCB.IPCB_Board Board(this PCB.IPCB_LayerStack pcb_layerstackIntf)
        {
            object _Cast = null;
            _Cast = pcb_layerstackIntf.Internal_Board();
            return _Cast as PCB.IPCB_Board;
        }

        //  This function extracts the data from the pcb_layerstackIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the Layerobject for the corresponding layer
        public static PCB.IPCB_LayerObject LayerObject(this PCB.IPCB_LayerStack pcb_layerstackIntf, PCB.TV6_Layer argLayer)
        {
            int _Cast = (int)0;
        
            // The layer enum goes as its int. A layer with no layer object comes back as null.
            _Cast = (int)argLayer;
        
            object _Cast2 = null;
            _Cast2 = pcb_layerstackIntf.Internal_LayerObject(_Cast);
            return _Cast2 as PCB.IPCB_LayerObject;
        }

        //  This function extracts the data from the pcb_layerstackIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns the Layerobject for the corresponding layer
        public static PCB.IPCB_LayerObject LayerObject_1(this PCB.IPCB_LayerStack pcb_layerstackIntf, PCB.V7_LayerBase argLayer)
        {
            PCB.IV7_Layer _Cast = null;
            
            // This overload identifies the layer by its V7 wrapper instead of the TV6_Layer int.
            _Cast = argLayer;
        
            object _Cast2 = null;
            _Cast2 = pcb_layerstackIntf.Internal_LayerObject_1(_Cast);
            return _Cast2 as PCB.IPCB_LayerObject;
        }

        //  This function extracts the data from the pcb_layerstackIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns a reference to the top dielectric part of the layer stack.
        public static PCB.IPCB_SolderMaskLayer DielectricTop(this PCB.IPCB_LayerStack pcb_layerstackIntf)
        {
            object _Cast = null;
            _Cast = pcb_layerstackIntf.Internal_DielectricTop();
            // The result is typed as IPCB_SolderMaskLayer. If the top dielectric object does not
            // implement that interface, null is returned.
            return _Cast as PCB.IPCB_SolderMaskLayer;
        }

        //  This function extracts the data from the pcb_layerstackIntf interface
        //  and wraps it in the appropriate interface aliased to
        //  the correct type for the current copy of the database.
        // Returns a reference to the bottom dielectric part of the layer stack.
        public static PCB.IPCB_SolderMaskLayer DielectricBottom(this PCB.IPCB_LayerStack pcb_layerstackIntf)
        {
            object _Cast = null;
            _Cast = pcb_layerstackIntf.Internal_DielectricBottom();
            // Same typing as DielectricTop, so the result is null when the returned object is not
            // an IPCB_SolderMaskLayer.
            return _Cast as PCB.IPCB_SolderMaskLayer;
        }

        // This function returns the board's Z coordinate corresponding to the top of the specified layer.
        // For routing however the normal convention of routing on the top layer should be used and Z positions derived using a 'layerstackbase.next'.
        // For Layer_TopFinish and Top_Solder TZTop will be the Z coordinate corresponding to the top of the soldermask.
        // For Bottom_Paste and Layer_BottomFinish TZTop Z will be the Z coordinate corresponding to the bottom of the solder mask.
        public static int Get_ZTop(this PCB.IPCB_LayerStack pcb_layerstackIntf, PCB.IPCB_LayerObject argLayer)
        {
            object _Cast = null;
        
            // The layer object is forwarded as is. The result is an int Z coordinate in the
            // board's units.
            _Cast = argLayer;
        
            System.Int32 _RetVal = pcb_layerstackIntf.Get_ZTop(_Cast);
            return _RetVal;
        }

        // This function returns the board's Z coordinate corresponding to the bottom of the specified layer.
        // Routing on the bottom layer should always use the normal convention of routing on the top of the layer with the Z positions derived via a 'layerstackbase.next'.
        public static int Get_ZBottom(this PCB.IPCB_LayerStack pcb_layerstackIntf, PCB.IPCB_LayerObject argLayer)
        {
            object _Cast = null;
        
            // Counterpart of Get_ZTop for the lower face of the layer.
            _Cast = argLayer;
        
            System.Int32 _RetVal = pcb_layerstackIntf.Get_ZBottom(_Cast);
            return _RetVal;
        }
    }
}
