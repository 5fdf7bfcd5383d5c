/*
 * Typed front end to the PCB server interface. It covers factories for primitives, classes, rules
 * and contours; access to option objects, caches and utilities; lookup, loading and creation of
 * boards and libraries; painters; and destroy calls. Every getter and factory calls an Internal_
 * method and casts the result with as, so a null result and an object of the wrong type both reach
 * the caller as null. Enum arguments are sent as ints. Destroy methods take ref parameters and
 * copy the interface's updated reference back into the caller's variable.
 */
using System;

namespace PCB
{
	public static class IPCB_ServerInterfaceHelper
	{
		public static IPCB_SystemOptions GetState_SystemOptions(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetState_SystemOptions();
			// Nothing is held in this class; each call to this getter or to the cache and utility
			// getters below asks the interface again.
			return(interfaceObject as IPCB_SystemOptions);
		}

		public static IPCB_InteractiveRoutingOptions GetState_InteractiveRoutingOptions(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetState_InteractiveRoutingOptions();
			return(interfaceObject as IPCB_InteractiveRoutingOptions);
		}

		public static IPCB_LettersCache GetState_TTFLettersCache(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetState_TTFLettersCache();
			return(interfaceObject as IPCB_LettersCache);
		}

		public static IPCB_TTFontsCache GetState_TTFontsCache(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetState_TTFontsCache();
			return(interfaceObject as IPCB_TTFontsCache);
		}

		/// <summary>
		/// The three enums are converted separately, and this method does not check that the
		/// dimension kind or creation mode fits the object id; that is left to the interface.
		/// </summary>
		public static IPCB_Primitive PCBObjectFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf, TObjectId argObjectId, TDimensionKind argDimensionKind, TObjectCreationMode argCreationMode)
		{
			int argObjectId_Conv = (int) argObjectId;
			int argDimensionKind_Conv = (int) argDimensionKind;
			int argCreationMode_Conv = (int) argCreationMode;
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBObjectFactory(argObjectId_Conv, argDimensionKind_Conv, argCreationMode_Conv);
			return(interfaceObject as IPCB_Primitive);
		}

		/// <summary>
		/// This factory takes a TObjectId, while PCBClassFactoryByClassMember takes a
		/// TClassMemberKind; both return an IPCB_ObjectClass through different interface calls.
		/// </summary>
		public static IPCB_ObjectClass PCBClassFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf, TObjectId argClassKind)
		{
			int argClassKind_Conv = (int) argClassKind;
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBClassFactory(argClassKind_Conv);
			return(interfaceObject as IPCB_ObjectClass);
		}

		public static IPCB_ObjectClass PCBClassFactoryByClassMember(this IPCB_ServerInterface pcb_serverinterfaceIntf, TClassMemberKind argClassKind)
		{
			int argClassKind_Conv = (int) argClassKind;
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBClassFactoryByClassMember(argClassKind_Conv);
			return(interfaceObject as IPCB_ObjectClass);
		}

		public static IPCB_Rule PCBRuleFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf, TRuleKind argRuleKind)
		{
			int argRuleKind_Conv = (int) argRuleKind;
			// The rule kind goes over as an int. The result is null when the created object is
			// null or is not an IPCB_Rule, so check it before use.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBRuleFactory(argRuleKind_Conv);
			return(interfaceObject as IPCB_Rule);
		}

		public static IPCB_Contour PCBContourFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			// The contour factory, contour maker, contour utilities and geometric polygon factory
			// take no arguments and differ only in the interface call and the cast type.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBContourFactory();
			return(interfaceObject as IPCB_Contour);
		}

		public static IPCB_ContourMaker PCBContourMaker(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBContourMaker();
			return(interfaceObject as IPCB_ContourMaker);
		}

		public static IPCB_ContourUtilities PCBContourUtilities(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBContourUtilities();
			return(interfaceObject as IPCB_ContourUtilities);
		}

		public static IPCB_GeometricPolygon PCBGeometricPolygonFactory(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PCBGeometricPolygonFactory();
			return(interfaceObject as IPCB_GeometricPolygon);
		}

		public static IPCB_LibComponent LoadCompFromLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.String argPattern, System.String argLibPath)
		{
			// Pattern and library path pass through as unchanged strings. The only result is the
			// cast object, which is null if the interface returns null or something that is not an
			// IPCB_LibComponent.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_LoadCompFromLibrary(argPattern, argLibPath);
			return(interfaceObject as IPCB_LibComponent);
		}

		public static IPCB_LibComponent CreatePCBLibComp(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_CreatePCBLibComp();
			return(interfaceObject as IPCB_LibComponent);
		}

		/// <summary>
		/// Boards can be reached by path, by board id, as the current board, or through
		/// LoadPCBBoardByPath. Get and Load by path are separate interface calls, so this class
		/// does not decide which one opens a board.
		/// </summary>
		public static IPCB_Board GetPCBBoardByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.String argPath)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetPCBBoardByPath(argPath);
			return(interfaceObject as IPCB_Board);
		}

		public static IPCB_Board GetCurrentPCBBoard(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			// Null comes back whenever the interface has no IPCB_Board to return.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetCurrentPCBBoard();
			return(interfaceObject as IPCB_Board);
		}

		public static IPCB_Library GetPCBLibraryByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.String argPath)
		{
			// Library access mirrors the board lookups: by path, by library id, as the current
			// library, loaded from file, loaded by path, or newly created.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetPCBLibraryByPath(argPath);
			return(interfaceObject as IPCB_Library);
		}

		public static IPCB_Library LoadPCBLibraryFromFile(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.String argPath)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_LoadPCBLibraryFromFile(argPath);
			return(interfaceObject as IPCB_Library);
		}

		public static IPCB_Library GetCurrentPCBLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetCurrentPCBLibrary();
			return(interfaceObject as IPCB_Library);
		}

		public static IPCB_Library CreatePCBLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_CreatePCBLibrary();
			return(interfaceObject as IPCB_Library);
		}

		public static IPCB_SpecialStringConverter GetState_SpecialStringConverter(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetState_SpecialStringConverter();
			return(interfaceObject as IPCB_SpecialStringConverter);
		}

		public static IPCB_ComponentPainterView CreateComponentPainter(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_CreateComponentPainter();
			return(interfaceObject as IPCB_ComponentPainterView);
		}

		public static IPCB_WideStrings CreatePCBWideStringList(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_CreatePCBWideStringList();
			return(interfaceObject as IPCB_WideStrings);
		}

		public static IPCB_DocumentPainterView CreateDocumentPainter(this IPCB_ServerInterface pcb_serverinterfaceIntf, TPCB_DocumentPainterMode argMode)
		{
			int argMode_Conv = (int) argMode;
			// The painter mode is the only argument converted here; CreateComponentPainter takes
			// no mode.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_CreateDocumentPainter(argMode_Conv);
			return(interfaceObject as IPCB_DocumentPainterView);
		}

		public static IPCB_LayerSetUtils LayerSet(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			// LayerSet and LayerUtils return two different utility interfaces, IPCB_LayerSetUtils
			// and IPCB_LayerUtils, through separate interface calls.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_LayerSet();
			return(interfaceObject as IPCB_LayerSetUtils);
		}

		public static IPCB_LayerUtils LayerUtils(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_LayerUtils();
			return(interfaceObject as IPCB_LayerUtils);
		}

		public static IPCB_PrimitiveComparator PrimitiveComparator(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_PrimitiveComparator();
			return(interfaceObject as IPCB_PrimitiveComparator);
		}

		public static void DestroyPCBObject(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_Primitive argPCBObject)
		{
			// The primitive is copied into an object local so it can be passed by ref to the
			// interface, which takes an object.
			System.Object argPCBObject_Conv = argPCBObject;
			pcb_serverinterfaceIntf.DestroyPCBObject(ref argPCBObject_Conv);
			// Without this write-back the caller would keep its original reference whatever the
			// interface did to the copy. A cleared reference, or one that is no longer an
			// IPCB_Primitive, leaves the caller's variable null.
			argPCBObject = (argPCBObject_Conv as IPCB_Primitive);
		}

		public static void DestroyPCBContour(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_Contour argPCBContour)
		{
			System.Object argPCBContour_Conv = argPCBContour;
			// Contour, library component and library destruction repeat the same ref round-trip
			// with their own cast type.
			pcb_serverinterfaceIntf.DestroyPCBContour(ref argPCBContour_Conv);
			argPCBContour = (argPCBContour_Conv as IPCB_Contour);
		}

		public static void DestroyPCBLibComp(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_LibComponent argPCBLibComp)
		{
			System.Object argPCBLibComp_Conv = argPCBLibComp;
			pcb_serverinterfaceIntf.DestroyPCBLibComp(ref argPCBLibComp_Conv);
			argPCBLibComp = (argPCBLibComp_Conv as IPCB_LibComponent);
		}

		public static IPCB_Board LoadPCBBoardByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.String argPath)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_LoadPCBBoardByPath(argPath);
			return(interfaceObject as IPCB_Board);
		}

		public static IPCB_Library LoadPCBLibraryByPath(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.String argPath)
		{
			var interfaceObject = pcb_serverinterfaceIntf.Internal_LoadPCBLibraryByPath(argPath);
			return(interfaceObject as IPCB_Library);
		}

		public static void DestroyPCBLibrary(this IPCB_ServerInterface pcb_serverinterfaceIntf, ref IPCB_Library argPCBLibrary)
		{
			System.Object argPCBLibrary_Conv = argPCBLibrary;
			pcb_serverinterfaceIntf.DestroyPCBLibrary(ref argPCBLibrary_Conv);
			argPCBLibrary = (argPCBLibrary_Conv as IPCB_Library);
		}

		public static IPCB_Board GetPCBBoardByBoardID(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.Int32 argBoardID)
		{
			// The id passes straight through as an int; the result is null when the interface
			// returns no IPCB_Board for it.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetPCBBoardByBoardID(argBoardID);
			return(interfaceObject as IPCB_Board);
		}

		public static IPCB_Library GetPCBLibraryByLibraryID(this IPCB_ServerInterface pcb_serverinterfaceIntf, System.Int32 argLibraryID)
		{
			// Same as the board lookup by id, with the cast to IPCB_Library.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_GetPCBLibraryByLibraryID(argLibraryID);
			return(interfaceObject as IPCB_Library);
		}

		public static IPCB_Board3DModelExporter Board3DModelExporter(this IPCB_ServerInterface pcb_serverinterfaceIntf)
		{
			// Like the other getters, this asks the interface each time and returns null if the
			// object is not an IPCB_Board3DModelExporter.
			var interfaceObject = pcb_serverinterfaceIntf.Internal_Board3DModelExporter();
			return(interfaceObject as IPCB_Board3DModelExporter);
		}

	}
}
