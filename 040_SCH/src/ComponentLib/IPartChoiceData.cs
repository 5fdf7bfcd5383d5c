/*
 * Describes one part choice as a COM object bound late through IDispatch. Part source, part ID,
 * MPN, manufacturer, description and several GUIDs are string Get/Set pairs, and type and rank are
 * int pairs. The required part choice and the sub-part choice data travel as untyped objects.
 * Every call is routed by its DispId, so each number must match the host's, and the order of
 * members in source has no effect.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IPartChoiceData : ComponentLib.IAbstractObject
	{
		[
			DispId(514915)
		]
		string GetPartSourceGUID();

		[
			DispId(514916)
		]
		void SetPartSourceGUID(string argValue);

		[
			DispId(514917)
		]
		string GetPartID();

		[
			DispId(514918)
		]
		void SetPartID(string argValue);

		[
			DispId(514919)
		]
		string GetMPN();

		[
			DispId(514920)
		]
		void SetMPN(string argValue);

		[
			DispId(514921)
		]
		string GetManufacturerName();

		[
			DispId(514922)
		]
		void SetManufacturerName(string argValue);

		[
			DispId(514923)
		]
		int GetPartChoiceType();

		[
			DispId(514924)
		]
		void SetPartChoiceType(int argValue);

		/// <summary>
		/// Returns object rather than a typed interface, so callers must cast the result
		/// themselves. EditorBrowsable hides the member from IntelliSense, but it can still be
		/// called.
		/// </summary>
		[
			DispId(515073),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_GetRequiredPartChoice();

		[
			DispId(515074),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		void SetRequiredPartChoice(object argValue);

		[
			DispId(515203)
		]
		string GetDescription();

		[
			DispId(515204)
		]
		void SetDescription(string argValue);

		[
			DispId(515245)
		]
		string GetPartSourceName();

		[
			DispId(515246)
		]
		void SetPartSourceName(string argValue);

		[
			DispId(520247)
		]
		int GetRank();

		[
			DispId(520248)
		]
		void SetRank(int argValue);

		[
			DispId(523428)
		]
		string GetGUID();

		[
			DispId(523429)
		]
		void SetGUID(string argValue);

		/// <summary>
		/// The matching setter has a lower DispId than this getter. Dispatch goes by number alone,
		/// so a Get/Set pair need not have consecutive IDs.
		/// </summary>
		[
			DispId(532220),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_GetSubPartChoiceDatas();

		[
			DispId(532216),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		void SetSubPartChoiceDatas(object argValue);

		[
			DispId(532490)
		]
		string GetManagedPartGUID();

		[
			DispId(532491)
		]
		void SetManagedPartGUID(string argValue);
	}
}
