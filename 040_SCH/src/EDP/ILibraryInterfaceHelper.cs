/*
 * Library lookups and browse calls keyed by identifier kind, library identifier and design item
 * ID. Every method casts the TLibIdentifierKind argument to int and passes all other arguments,
 * including ref and out parameters, unchanged to the same-named method on ILibraryInterface, then
 * returns its result. The Find methods return paths or symbol, sheet and library details. The
 * Browse methods take ref identifiers the callee may change and report details through out
 * parameters. The remaining methods return a revision list, a lifecycle state or placement
 * parameters.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class ILibraryInterfaceHelper
	{
		/// <summary>
		/// Besides the design item, the model is named by both argModelName and argModelType; the
		/// path string comes straight from the interface.
		/// </summary>
		public static System.String FindModelLibraryPath(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, System.String argModelName, System.String argModelType)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.FindModelLibraryPath(i, argLibraryIdentifier, argDesignItemID, argModelName, argModelType);
		}
		/// <summary>
		/// Needs only the kind, library identifier and design item ID; the display path string is
		/// returned as the interface gives it.
		/// </summary>
		public static System.String FindComponentDisplayPath(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.FindComponentDisplayPath(i, argLibraryIdentifier, argDesignItemID);
		}
		/// <summary>
		/// Two out strings carry the symbol library path and symbol reference; the bool from the
		/// interface is returned unchanged, so check it before relying on them.
		/// </summary>
		public static bool FindComponentSymbol(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argSymbolLibraryPath, out System.String argSymbolReference)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.FindComponentSymbol(i, argLibraryIdentifier, argDesignItemID, out argSymbolLibraryPath, out argSymbolReference);
		}
		/// <summary>
		/// Same shape as FindComponentSymbol, with a single out string for the device sheet path.
		/// </summary>
		public static bool FindComponentDesignItemDeviceSheet(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argDeviceSheetPath)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.FindComponentDesignItemDeviceSheet(i, argLibraryIdentifier, argDesignItemID, out argDeviceSheetPath);
		}
		/// <summary>
		/// Same inputs as FindComponentDisplayPath; returns the library path string from the
		/// interface.
		/// </summary>
		public static System.String FindComponentLibraryPath(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.FindComponentLibraryPath(i, argLibraryIdentifier, argDesignItemID);
		}
		/// <summary>
		/// Returns both a library path and a database table name through out parameters, alongside
		/// the interface's bool result.
		/// </summary>
		public static bool FindLibraryInformation(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argLibraryPath, out System.String argDBTableName)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.FindLibraryInformation(i, argLibraryIdentifier, argDesignItemID, out argLibraryPath, out argDBTableName);
		}
		/// <summary>
		/// The widest call. Library identifier, design item ID, part ID and model name are ref, so
		/// whatever the interface writes back replaces the caller's values. Model type is input
		/// only. Symbol reference, symbol library path and model library path are out. Because the
		/// ref variables are forwarded directly, the caller sees any update as soon as the call
		/// returns.
		/// </summary>
		public static bool BrowseComponent(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDesignItemID, ref int argPartID, out System.String argSymbolReference, out System.String argSymbolLibraryPath, ref System.String argModelName, System.String argModelType, out System.String argModelLibraryPath)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.BrowseComponent(i, ref argLibraryIdentifier, ref argDesignItemID, ref argPartID, out argSymbolReference, out argSymbolLibraryPath, ref argModelName, argModelType, out argModelLibraryPath);
		}
		/// <summary>
		/// Library identifier and design item ID are ref and may come back changed; symbol
		/// reference and symbol library path are out.
		/// </summary>
		public static bool BrowseSymbol(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDesignItemID, out System.String argSymbolReference, out System.String argSymbolLibraryPath)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.BrowseSymbol(i, ref argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath);
		}
		/// <summary>
		/// Unlike BrowseSymbol, the library identifier is input only and only the design item ID is
		/// ref; a revision status string is added to the out values.
		/// </summary>
		public static bool BrowseSymbolRevision(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, ref System.String argDesignItemID, out System.String argSymbolReference, out System.String argSymbolLibraryPath, out System.String argRevisionStatus)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.BrowseSymbolRevision(i, argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath, out argRevisionStatus);
		}
		/// <summary>
		/// Same argument shape as BrowseSymbol, applied to device sheets.
		/// </summary>
		public static bool BrowseDeviceSheet(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, ref System.String argLibraryIdentifier, ref System.String argDesignItemID, out System.String argSymbolReference, out System.String argSymbolLibraryPath)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.BrowseDeviceSheet(i, ref argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath);
		}
		/// <summary>
		/// Same argument shape as BrowseSymbolRevision, with the library identifier input only,
		/// applied to device sheets.
		/// </summary>
		public static bool BrowseDeviceSheetRevision(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, ref System.String argDesignItemID, out System.String argSymbolReference, out System.String argSymbolLibraryPath, out System.String argRevisionStatus)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.BrowseDeviceSheetRevision(i, argLibraryIdentifier, ref argDesignItemID, out argSymbolReference, out argSymbolLibraryPath, out argRevisionStatus);
		}
		/// <summary>
		/// The revisions come back in the single out string argCommaTextList rather than as a
		/// collection, so splitting it is up to the caller.
		/// </summary>
		public static bool GetOrderedRevisionList(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID, out System.String argCommaTextList)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.GetOrderedRevisionList(i, argLibraryIdentifier, argDesignItemID, out argCommaTextList);
		}
		/// <summary>
		/// Returns the lifecycle state string for the identified design item.
		/// </summary>
		public static System.String GetLifeCycleState(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.GetLifeCycleState(i, argLibraryIdentifier, argDesignItemID);
		}
		/// <summary>
		/// Returns the placement parameters for the identified design item as one string.
		/// </summary>
		public static System.String GetComponentPlacementParameters(this EDP.ILibraryInterface libraryinterfaceIntf, EDP.TLibIdentifierKind argLibIdentifierKind, System.String argLibraryIdentifier, System.String argDesignItemID)
		{
			int i=(int)argLibIdentifierKind;
			return libraryinterfaceIntf.GetComponentPlacementParameters(i, argLibraryIdentifier, argDesignItemID);
		}
	}
}
