/*
 * Dispatch interface for an item revision whose state is read through GetState_ getters: name,
 * comment, description, category, symbol name and library path, library identifier and its kind.
 * Source relationships and parameters are read by index with their counts, and parameters can also
 * be looked up, read and written by name. Load is a separate call with no arguments and no result.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IDItemRevision
	{
		[DispId(501704)]
		string GetState_Name();

		[DispId(501705)]
		string GetState_Comment();

		[DispId(501706)]
		string GetState_Description();

		[DispId(501707)]
		string GetState_Category();

		[DispId(501708)]
		string GetState_SymbolName();

		[DispId(501709)]
		string GetState_SymbolLibraryFullPath();

		[DispId(501710)]
		int GetState_SourceRelationshipCount();

		[DispId(501711)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_SourceRelationshipAt(int argIndex);

		[DispId(501712)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_DeviceSheet();

		[DispId(501713)]
		int GetState_ParametersCount();

		[DispId(501714)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_ParameterAt(int argIndex);

		[DispId(501715)]
		string GetState_LibraryIdentifier();

		[DispId(501716)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_LibIdentifierKind();

		/// <summary>
		/// There are two lookups by name: this hidden one returns an untyped object, while
		/// GetParameterValueByName returns only a string.
		/// </summary>
		[DispId(501717)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetParameterByName(string argName);

		[DispId(501718)]
		string GetParameterValueByName(string argName);

		[DispId(501719)]
		void SetParameterValueByName(string argName, string argValue);

		/// <summary>
		/// Deletion is by index, unlike the by-name accessors beside it; this interface offers no
		/// delete by name.
		/// </summary>
		[DispId(501720)]
		void DeleteParameter(int argIndex);

		[DispId(501721)]
		void Load();
	}
}
