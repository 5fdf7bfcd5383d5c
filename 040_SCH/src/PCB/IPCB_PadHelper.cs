using DXP;
using System;

namespace PCB{
    
    /// <summary>
    /// Pad helpers mix two layer forms: TV6_Layer enum values, cast to Int32, and V7_LayerBase
    /// wrappers, converted to IV7_Layer. Use the form each signature asks for.
    /// </summary>
    public static class IPCB_PadHelper
    { 
        /**
         *  Does the pad use plane connection or not
         */
        public static System.Boolean GetState_IsConnectedToPlane(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argLayer)
        {
            // The layer reaches the interface as its integer enum value.
            System.Int32 NrOfArgLayer = (System.Int32)argLayer;
            return pcb_padIntf.GetState_IsConnectedToPlane(NrOfArgLayer);
        }
        
        public static void SetState_IsConnectedToPlane(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argLayer, System.Boolean argValue)
        {
            System.Int32 NrOfArgLayer = (System.Int32)argLayer;
            pcb_padIntf.SetState_IsConnectedToPlane(NrOfArgLayer, argValue);
        }
        
        /**
         *  Full stack or top-middle-bottom.
         */
        public static PCB.TPadMode GetState_Mode(this PCB.IPCB_Pad pcb_padIntf)
        {
            // An unchecked cast: an unknown mode integer becomes an unnamed TPadMode.
            return (PCB.TPadMode)pcb_padIntf.Internal_GetState_Mode();
        }
        
        public static void SetState_Mode(this PCB.IPCB_Pad pcb_padIntf, PCB.TPadMode argMode)
        {
            System.Int32 NrOfArgMode = (System.Int32)argMode;
            pcb_padIntf.SetState_Mode(NrOfArgMode);
        }
        
        /**
         *  Size on one layer.
         */
        public static System.Int32 GetState_XSizeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL)
        {
            // Per-layer size queries take the V7 layer object, unlike the plane-connection and
            // offset calls, which take TV6_Layer.
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_padIntf.GetState_XSizeOnLayer(NrOfArgL);
        }
        
        public static System.Int32 GetState_YSizeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_padIntf.GetState_YSizeOnLayer(NrOfArgL);
        }
        
        public static PCB.TShape GetState_ShapeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            // The shape arrives as a raw integer and is cast to TShape without a range check.
            return (PCB.TShape)pcb_padIntf.Internal_GetState_ShapeOnLayer(NrOfArgL);
        }
        
        /*
         *  Size and shape on one layer.
         */
        public static System.Int32 GetState_XStackSizeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_padIntf.GetState_XStackSizeOnLayer(NrOfArgL);
        }
        
        public static System.Int32 GetState_YStackSizeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_padIntf.GetState_YStackSizeOnLayer(NrOfArgL);
        }
        
        public static PCB.TShape GetState_StackShapeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            // The stack-shape getter reads through a separate internal call from ShapeOnLayer, so
            // the two are not guaranteed to agree.
            return (PCB.TShape)pcb_padIntf.Internal_GetState_StackShapeOnLayer(NrOfArgL);
        }
        
        /*
         *  Size and shape on Top, Middle and Bottom layers
         */
        public static PCB.TShape GetState_TopShape(this PCB.IPCB_Pad pcb_padIntf)
        {
            return (PCB.TShape)pcb_padIntf.Internal_GetState_TopShape();
        }
        
        public static PCB.TShape GetState_BotShape(this PCB.IPCB_Pad pcb_padIntf)
        {
            return (PCB.TShape)pcb_padIntf.Internal_GetState_BotShape();
        }
        
        public static PCB.TShape GetState_MidShape(this PCB.IPCB_Pad pcb_padIntf)
        {
            return (PCB.TShape)pcb_padIntf.Internal_GetState_MidShape();
        }
        
        // Pad Designer
        public static void SetState_BotShape(this PCB.IPCB_Pad pcb_padIntf, PCB.TShape argValue)
        {
            // Shapes are sent as their integer enum value; the TShape numbering must match what
            // the interface expects.
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_padIntf.SetState_BotShape(NrOfArgValue);
        }
        
        public static void SetState_MidShape(this PCB.IPCB_Pad pcb_padIntf, PCB.TShape argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_padIntf.SetState_MidShape(NrOfArgValue);
        }
        
        public static void SetState_TopShape(this PCB.IPCB_Pad pcb_padIntf, PCB.TShape argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_padIntf.SetState_TopShape(NrOfArgValue);
        }
        
        /*
         * Setting size and shape on one layer.
         */
        public static void SetState_XStackSizeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_padIntf.SetState_XStackSizeOnLayer(NrOfArgL, argValue);
        }
        
        public static void SetState_YStackSizeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_padIntf.SetState_YStackSizeOnLayer(NrOfArgL, argValue);
        }
        
        public static void SetState_StackShapeOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_LayerBase argL, PCB.TShape argValue)
        {
            // Two conversions happen here: the layer to an IV7_Layer object and the shape to an
            // integer.
            PCB.IV7_Layer NrOfArgL = argL;
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_padIntf.SetState_StackShapeOnLayer(NrOfArgL, NrOfArgValue);
        }
        
        // old-style methods replaced by those above
        public static System.Int32 GetState_WidthOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argL)
        {
            // This takes a TV6_Layer integer, while the stack-size calls take V7 layer objects.
            System.Int32 NrOfArgL = (System.Int32)argL;
            return pcb_padIntf.GetState_WidthOnLayer(NrOfArgL);
        }
        
        /*
         *  Pad Cache - used when padstack shape is Custom
         */
        public static PCB.V7_PadCache GetState_Cache(this PCB.IPCB_Pad pcb_padIntf)
        {
            // The wrapper is built even if the 'as' cast gives null, so a missing cache shows up
            // as a V7_PadCache around null.
            return new PCB.V7_PadCache(pcb_padIntf.Internal_GetState_Cache() as PCB.IV7_PadCache);
        }
        
        public static void SetState_Cache(this PCB.IPCB_Pad pcb_padIntf, PCB.V7_PadCache argValue)
        {
            // The wrapper converts implicitly to IV7_PadCache before it is passed on.
            PCB.IV7_PadCache NrOfArgValue = argValue;
            pcb_padIntf.SetState_Cache(NrOfArgValue);
        }
        
        /**
         *  Drill Draw property
         */
        public static PCB.TExtendedDrillType GetState_DrillType(this PCB.IPCB_Pad pcb_padIntf)
        {
            // An unchecked cast from the raw integer to TExtendedDrillType.
            return (PCB.TExtendedDrillType)pcb_padIntf.Internal_GetState_DrillType();
        }
        
        public static PCB.TExtendedHoleType GetState_HoleType(this PCB.IPCB_Pad pcb_padIntf)
        {
            return (PCB.TExtendedHoleType)pcb_padIntf.Internal_GetState_HoleType();
        }
        
        /**
         *  Unified method to get the X&Y offset of the hole from the pad or pad stack hole from the pad.
         *  @param     ALayer    Layer to get the offset for, or Multi-layer to use the global x&y offset.
         *  @return    Coord     X offset of the hole from the pad centre (relates to Pad Designer: Hole Offset (X))
         */
        public static System.Int32 GetState_XPadOffsetOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argL)
        {
            // Passing the Multi-layer value reads the global hole offset rather than one for a
            // single layer.
            System.Int32 NrOfArgL = (System.Int32)argL;
            return pcb_padIntf.GetState_XPadOffsetOnLayer(NrOfArgL);
        }
        
        public static System.Int32 GetState_YPadOffsetOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argL)
        {
            System.Int32 NrOfArgL = (System.Int32)argL;
            return pcb_padIntf.GetState_YPadOffsetOnLayer(NrOfArgL);
        }
        
        public static void SetState_DrillType(this PCB.IPCB_Pad pcb_padIntf, PCB.TExtendedDrillType argDrillType)
        {
            System.Int32 NrOfArgDrillType = (System.Int32)argDrillType;
            pcb_padIntf.SetState_DrillType(NrOfArgDrillType);
        }
        
        public static void SetState_HoleType(this PCB.IPCB_Pad pcb_padIntf, PCB.TExtendedHoleType argHoleType)
        {
            System.Int32 NrOfArgHoleType = (System.Int32)argHoleType;
            pcb_padIntf.SetState_HoleType(NrOfArgHoleType);
        }
        
        /**
         *  Unified method to get the X&Y offset of the hole from the pad or pad stack hole from the pad.
         *  @param     ALayer    Layer to get the offset for, or Multi-layer to use the global x&y offset.
         *  @param     AOffset   X or Y offset of the hole from the pad centre (relates to Pad Designer: Hole Offset (X or Y))
         */
        public static void SetState_XPadOffsetOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argL, System.Int32 argXOffset)
        {
            // The offset is passed in the interface's own coordinate units, unconverted.
            System.Int32 NrOfArgL = (System.Int32)argL;
            pcb_padIntf.SetState_XPadOffsetOnLayer(NrOfArgL, argXOffset);
        }
        
        public static void SetState_YPadOffsetOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argL, System.Int32 argYOffset)
        {
            System.Int32 NrOfArgL = (System.Int32)argL;
            pcb_padIntf.SetState_YPadOffsetOnLayer(NrOfArgL, argYOffset);
        }        
        
        /**
         *  This is a per Layer version of Pad.BoundingRectangle
         */
        public static PCB.CoordRect BoundingRectangleOnLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argLayer)
        {
            System.Int32 NrOfArgLayer = (System.Int32)argLayer;
            // The rectangle result is cast with 'as', so a null inner ICoordRect is wrapped
            // without an error.
            return new PCB.CoordRect(pcb_padIntf.Internal_BoundingRectangleOnLayer(NrOfArgLayer) as PCB.ICoordRect);
        }
        
        /**
         *  This method Returns the type of plane connection (none, style, etc) for a particular layer
         *  @param     ALayer    Layer to get the connection style property for
         *  @return    PCB.TPlaneConnectionStyle     Type of plane connection style to use
         */
        public static PCB.TPlaneConnectionStyle PlaneConnectionStyleForLayer(this PCB.IPCB_Pad pcb_padIntf, PCB.TV6_Layer argLayer)
        {
            System.Int32 NrOfArgLayer = (System.Int32)argLayer;
            // The connection style comes back as an integer and is cast to TPlaneConnectionStyle
            // unchecked.
            return (PCB.TPlaneConnectionStyle)pcb_padIntf.Internal_PlaneConnectionStyleForLayer(NrOfArgLayer);
        }
        
        /**
         *  This method gets an iterator which can be used to interate over the defined
         *  layers of a pad stack
         *  @return    PCB.IPCB_LayerIterator - Alow iteration over standard Layer objects
         */
        public static PCB.IPCB_LayerIterator DefinitionLayerIterator(this PCB.IPCB_Pad pcb_padIntf)
        {
            // Returns null, not an exception, if the raw result is not an IPCB_LayerIterator.
            return pcb_padIntf.Internal_DefinitionLayerIterator() as PCB.IPCB_LayerIterator;
        }
        
        public static PCB.IPCB_PadViaTemplateLink GetState_TemplateLink(this PCB.IPCB_Pad pcb_padIntf)
        {
            // The result is cast with 'as', so a result of another type gives null.
            return pcb_padIntf.Internal_GetState_TemplateLink() as PCB.IPCB_PadViaTemplateLink;
        }
    }
}
