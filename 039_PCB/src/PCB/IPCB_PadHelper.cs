/*
 * Extension methods that give typed values to an IPCB_Pad whose own members exchange ints and
 * objects. Two forms of layer argument appear side by side. TV6_Layer enum values, sent as their
 * int, are used for plane connection, width, pad offsets, the bounding rectangle and plane style.
 * V7_LayerBase values, sent as IV7_Layer, are used for sizes and shapes on a layer and in the
 * stack. Enum results such as TShape, TPadMode and the drill and hole types are cast from ints.
 * Object results are wrapped in a new V7_PadCache or CoordRect, or cast to an iterator. Nothing is
 * cached or checked here, and every call goes straight to the pad.
 */
using DXP;
using PCB3;
using Incremental = DXP.Incremental;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_PadHelper
		{
		/// <summary>
		/// The TV6_Layer is sent as its underlying int, with no check that the value names a
		/// member.
		/// </summary>
		public static bool GetState_IsConnectedToPlane(this IPCB_Pad pcb_padIntf, TV6_Layer argLayer)
			{
			int localIntfVar1 = (int)argLayer;
			bool result = pcb_padIntf.GetState_IsConnectedToPlane(localIntfVar1);
			return result;
			
		}
		public static void SetState_IsConnectedToPlane(this IPCB_Pad pcb_padIntf, TV6_Layer argLayer, bool argValue)
			{
			int localIntfVar1 = (int)argLayer;
			pcb_padIntf.SetState_IsConnectedToPlane(localIntfVar1, argValue);
			
		}
		/// <summary>
		/// An int outside TPadMode's members is still cast, giving an unnamed enum value rather
		/// than an error.
		/// </summary>
		public static TPadMode GetState_Mode(this IPCB_Pad pcb_padIntf)
			{
			int intfVar =  pcb_padIntf.Internal_GetState_Mode();
			return (TPadMode)intfVar;
			
		}
		public static void SetState_Mode(this IPCB_Pad pcb_padIntf, TPadMode argMode)
			{
			int localIntfVar1 = (int)argMode;
			pcb_padIntf.SetState_Mode(localIntfVar1);
			
		}
		/// <summary>
		/// XSizeOnLayer and YSizeOnLayer are separate calls for a V7_LayerBase layer, and each int
		/// is returned exactly as the pad gives it.
		/// </summary>
		public static int GetState_XSizeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_padIntf.GetState_XSizeOnLayer(localIntfVar2);
			return result;
			
		}
		public static int GetState_YSizeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_padIntf.GetState_YSizeOnLayer(localIntfVar2);
			return result;
			
		}
		/// <summary>
		/// The shape arrives as an int from Internal_GetState_ShapeOnLayer and is cast to TShape
		/// without a range check. The stack-shape getter below works the same way.
		/// </summary>
		public static TShape GetState_ShapeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar7 = argL;
			int intfVar =  pcb_padIntf.Internal_GetState_ShapeOnLayer(localIntfVar7);
			return (TShape)intfVar;
			
		}
		public static int GetState_XStackSizeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_padIntf.GetState_XStackSizeOnLayer(localIntfVar2);
			return result;
			
		}
		public static int GetState_YStackSizeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_padIntf.GetState_YStackSizeOnLayer(localIntfVar2);
			return result;
			
		}
		public static TShape GetState_StackShapeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar7 = argL;
			int intfVar =  pcb_padIntf.Internal_GetState_StackShapeOnLayer(localIntfVar7);
			return (TShape)intfVar;
			
		}
		/// <summary>
		/// The top, bottom and mid shapes take no layer argument. They are read through their own
		/// Internal_ calls, separately from the per-layer shape getters above.
		/// </summary>
		public static TShape GetState_TopShape(this IPCB_Pad pcb_padIntf)
			{
			int intfVar =  pcb_padIntf.Internal_GetState_TopShape();
			return (TShape)intfVar;
			
		}
		public static TShape GetState_BotShape(this IPCB_Pad pcb_padIntf)
			{
			int intfVar =  pcb_padIntf.Internal_GetState_BotShape();
			return (TShape)intfVar;
			
		}
		public static TShape GetState_MidShape(this IPCB_Pad pcb_padIntf)
			{
			int intfVar =  pcb_padIntf.Internal_GetState_MidShape();
			return (TShape)intfVar;
			
		}
		/// <summary>
		/// The three shape setters are independent calls. Setting one does nothing here to the
		/// other two.
		/// </summary>
		public static void SetState_BotShape(this IPCB_Pad pcb_padIntf, TShape argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_padIntf.SetState_BotShape(localIntfVar1);
			
		}
		public static void SetState_MidShape(this IPCB_Pad pcb_padIntf, TShape argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_padIntf.SetState_MidShape(localIntfVar1);
			
		}
		public static void SetState_TopShape(this IPCB_Pad pcb_padIntf, TShape argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_padIntf.SetState_TopShape(localIntfVar1);
			
		}
		public static void SetState_XStackSizeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_padIntf.SetState_XStackSizeOnLayer(localIntfVar2, argValue);
			
		}
		public static void SetState_YStackSizeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_padIntf.SetState_YStackSizeOnLayer(localIntfVar2, argValue);
			
		}
		/// <summary>
		/// Both arguments are converted before the single call: the layer by assignment to
		/// IV7_Layer, and the shape by an int cast.
		/// </summary>
		public static void SetState_StackShapeOnLayer(this IPCB_Pad pcb_padIntf, V7_LayerBase argL, TShape argValue)
			{
			IV7_Layer localIntfVar7 = argL;
			int localIntfVar8 = (int)argValue;
			pcb_padIntf.SetState_StackShapeOnLayer(localIntfVar7, localIntfVar8);
			
		}
		/// <summary>
		/// Unlike the size getters above, width on a layer takes the TV6_Layer form rather than
		/// V7_LayerBase.
		/// </summary>
		public static int GetState_WidthOnLayer(this IPCB_Pad pcb_padIntf, TV6_Layer argL)
			{
			int localIntfVar1 = (int)argL;
			int result = pcb_padIntf.GetState_WidthOnLayer(localIntfVar1);
			return result;
			
		}
		/// <summary>
		/// Each call wraps the cast result in a fresh V7_PadCache, even when the cast gives null.
		/// </summary>
		public static V7_PadCache GetState_Cache(this IPCB_Pad pcb_padIntf)
			{
			object resultIntf = pcb_padIntf.Internal_GetState_Cache();
			return new V7_PadCache(resultIntf as IV7_PadCache);
			
		}
		/// <summary>
		/// The cache wrapper reaches the pad in its IV7_PadCache form through an implicit
		/// conversion.
		/// </summary>
		public static void SetState_Cache(this IPCB_Pad pcb_padIntf, V7_PadCache argValue)
			{
			IV7_PadCache localIntfVar9 = argValue;
			pcb_padIntf.SetState_Cache(localIntfVar9);
			
		}
		public static TExtendedDrillType GetState_DrillType(this IPCB_Pad pcb_padIntf)
			{
			int intfVar =  pcb_padIntf.Internal_GetState_DrillType();
			return (TExtendedDrillType)intfVar;
			
		}
		public static TExtendedHoleType GetState_HoleType(this IPCB_Pad pcb_padIntf)
			{
			int intfVar =  pcb_padIntf.Internal_GetState_HoleType();
			return (TExtendedHoleType)intfVar;
			
		}
		/// <summary>
		/// Offsets are read per TV6_Layer, with X and Y as separate calls. The offset setters below
		/// take the same layer form plus one int each.
		/// </summary>
		public static int GetState_XPadOffsetOnLayer(this IPCB_Pad pcb_padIntf, TV6_Layer argL)
			{
			int localIntfVar1 = (int)argL;
			int result = pcb_padIntf.GetState_XPadOffsetOnLayer(localIntfVar1);
			return result;
			
		}
		public static int GetState_YPadOffsetOnLayer(this IPCB_Pad pcb_padIntf, TV6_Layer argL)
			{
			int localIntfVar1 = (int)argL;
			int result = pcb_padIntf.GetState_YPadOffsetOnLayer(localIntfVar1);
			return result;
			
		}
		public static void SetState_DrillType(this IPCB_Pad pcb_padIntf, TExtendedDrillType argDrillType)
			{
			int localIntfVar1 = (int)argDrillType;
			pcb_padIntf.SetState_DrillType(localIntfVar1);
			
		}
		public static void SetState_HoleType(this IPCB_Pad pcb_padIntf, TExtendedHoleType argHoleType)
			{
			int localIntfVar1 = (int)argHoleType;
			pcb_padIntf.SetState_HoleType(localIntfVar1);
			
		}
		public static void SetState_XPadOffsetOnLayer(this IPCB_Pad pcb_padIntf, TV6_Layer argL, int argXOffset)
			{
			int localIntfVar1 = (int)argL;
			pcb_padIntf.SetState_XPadOffsetOnLayer(localIntfVar1, argXOffset);
			
		}
		public static void SetState_YPadOffsetOnLayer(this IPCB_Pad pcb_padIntf, TV6_Layer argL, int argYOffset)
			{
			int localIntfVar1 = (int)argL;
			pcb_padIntf.SetState_YPadOffsetOnLayer(localIntfVar1, argYOffset);
			
		}
		/// <summary>
		/// The rectangle object is cast to ICoordRect and wrapped in a new CoordRect, even if the
		/// cast yields null.
		/// </summary>
		public static CoordRect BoundingRectangleOnLayer(this IPCB_Pad pcb_padIntf, TV6_Layer argLayer)
			{
			int localIntfVar1 = (int)argLayer;
			object result =  pcb_padIntf.Internal_BoundingRectangleOnLayer(localIntfVar1);
			return new CoordRect(result as ICoordRect);
			
		}
		/// <summary>
		/// The style arrives as an int and is cast to TPlaneConnectionStyle without a range check.
		/// </summary>
		public static TPlaneConnectionStyle PlaneConnectionStyleForLayer(this IPCB_Pad pcb_padIntf, TV6_Layer argLayer)
			{
			int localIntfVar1 = (int)argLayer;
			int intfVar =  pcb_padIntf.Internal_PlaneConnectionStyleForLayer(localIntfVar1);
			return (TPlaneConnectionStyle)intfVar;
			
		}
		/// <summary>
		/// Returns null if the pad's iterator object is not an IPCB_LayerIterator.
		/// </summary>
		public static IPCB_LayerIterator DefinitionLayerIterator(this IPCB_Pad pcb_padIntf)
			{
			object resultIntf = pcb_padIntf.Internal_DefinitionLayerIterator();
			return resultIntf as IPCB_LayerIterator;
			
		}
		}
}
