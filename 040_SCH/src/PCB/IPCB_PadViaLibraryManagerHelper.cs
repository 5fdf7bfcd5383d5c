using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Typed wrappers for the library manager; each object argument is upcast so the raw overload
    /// is hit.
    /// </summary>
    public static class IPCB_PadViaLibraryManagerHelper
    {
		/// <param name="argBoard">
		/// 
		/// Type <see cref="PCB.IPCB_Board"/>
		/// </param>
		/// <param name="argLibraryID">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaLibrary"/>
		/// </returns>
		public static PCB.IPCB_PadViaLibrary FindLibrary(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Board argBoard, System.String argLibraryID)
		{
            // The board goes as object; the result is null when it is not IPCB_PadViaLibrary.
            object i = argBoard;
			return pcb_padvialibrarymanagerIntf.Internal_FindLibrary(i, argLibraryID) as IPCB_PadViaLibrary;
		}

		/// <param name="argPrimitive">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="System.String"/>
		/// </returns>
		public static System.String GetLibraryName(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Primitive argPrimitive)
		{
            // The upcast selects the raw GetLibraryName, and its string is returned unchanged.
            object i = argPrimitive;
            return pcb_padvialibrarymanagerIntf.GetLibraryName(i);
		}

		/// <param name="argBoard">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		/// <param name="argTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="System.String"/>
		/// </returns>
		public static System.String GetLibraryName_1(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Primitive argBoard, IPCB_PadViaTemplate argTemplate)
		{
            // Both arguments are upcast in parameter order; the first is typed IPCB_Primitive even
            // though it is named argBoard.
            object i = argBoard;
            object j = argTemplate;
            return pcb_padvialibrarymanagerIntf.GetLibraryName_1(i, j);
		}

		/// <param name="argPrimitive">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		public static bool GetLinkedToLibrary(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Primitive argPrimitive)
		{
            // The object upcast avoids binding back to this extension.
            object i = argPrimitive;
            return pcb_padvialibrarymanagerIntf.GetLinkedToLibrary(i);
		}

		/// <param name="argBoard">
		/// 
		/// Type <see cref="PCB.IPCB_Board"/>
		/// </param>
		/// <param name="argLink">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplateLink"/>
		/// </param>
		public static bool GetLinkedToLibrary_1(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Board argBoard, IPCB_PadViaTemplateLink argLink)
		{
            // Board and link are upcast in parameter order for the raw overload.
            object i = argBoard;
            object j = argLink;
            return pcb_padvialibrarymanagerIntf.GetLinkedToLibrary_1(i, j);
		}

		/// <param name="argBoard">
		/// 
		/// Type <see cref="PCB.IPCB_Board"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="System.String"/>
		/// </returns>
		public static System.String AddRemoveLibraries(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Board argBoard)
		{
            // The string from the raw call is returned as it is.
            object i = argBoard;
            return pcb_padvialibrarymanagerIntf.AddRemoveLibraries(i);
		}

		/// <param name="argI">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaLibrary"/>
		/// </returns>
		public static PCB.IPCB_PadViaLibrary GetInstalledLibrary(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, System.Int32 argI)
		{
			// Null comes back when the index gives no IPCB_PadViaLibrary.
			return pcb_padvialibrarymanagerIntf.Internal_GetInstalledLibrary(argI) as IPCB_PadViaLibrary;
		}

		/// <param name="argPvLib">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaLibrary"/>
		/// </param>
		public static void UninstallLibrary(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_PadViaLibrary argPvLib)
		{
            // The object upcast selects the raw UninstallLibrary.
            object i = argPvLib;
            pcb_padvialibrarymanagerIntf.UninstallLibrary(i);
		}

		/// <param name="argObjectId">
		/// 
		/// Look at enum TObjectId for accepted values.</param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplate CreateTemplate(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, TObjectId argObjectId)
		{
		    // The object id is sent as an int; the result is null when it is not
		    // IPCB_PadViaTemplate.
		    int i = (int)argObjectId;
			return pcb_padvialibrarymanagerIntf.Internal_CreateTemplate(i) as IPCB_PadViaTemplate;
		}

		/// <param name="argBoard">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		/// <param name="argTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		public static void PlaceTemplate(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Primitive argBoard, IPCB_PadViaTemplate argTemplate)
		{
            // Both arguments are upcast in order; argBoard is typed as a primitive.
            object i = argBoard;
            object j = argTemplate;
            pcb_padvialibrarymanagerIntf.PlaceTemplate(i, j);
		}

		/// <param name="argBoard">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		/// <param name="argOldTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		/// <param name="argNewTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		/// <param name="argNeedUpdate">
		/// 
		/// Type <see cref="System.Boolean"/>
		/// </param>
		public static void ExchangeTemplatesOnPrimitives(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_Primitive argBoard, IPCB_PadViaTemplate argOldTemplate, IPCB_PadViaTemplate argNewTemplate, System.Boolean argNeedUpdate)
		{
            // The three objects keep their order (board, old, new) and the flag passes unchanged.
            object i = argBoard;
            object j = argOldTemplate;
            object q = argNewTemplate;
            pcb_padvialibrarymanagerIntf.ExchangeTemplatesOnPrimitives(i, j, q, argNeedUpdate);
		}

		/// <param name="argTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="System.String"/>
		/// </returns>
		public static System.String GetTemplateNameWithDynamicName(this IPCB_PadViaLibraryManager pcb_padvialibrarymanagerIntf, IPCB_PadViaTemplate argTemplate)
		{
            // The object upcast selects the raw GetTemplateNameWithDynamicName.
            object i = argTemplate;
            return pcb_padvialibrarymanagerIntf.GetTemplateNameWithDynamicName(i);
		}
    }
}
