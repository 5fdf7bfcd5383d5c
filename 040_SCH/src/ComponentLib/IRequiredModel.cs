/*
 * Describes a required model by a model kind and an ID string, plus the flags IsRequired,
 * IsReadOnly, FromTemplate and IsSystemModel, and a default model link passed as an untyped
 * object. Every member is bound through IDispatch by its DispId.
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
	public interface IRequiredModel : IAbstractObject
	{
		[
			DispId(510555)
		]
		string GetModelKind();

		[
			DispId(510556)
		]
		string GetID();

		[
			DispId(514092)
		]
		bool GetIsRequired();

		[
			DispId(514093)
		]
		void SetIsRequired(bool argValue);

		[
			DispId(514094)
		]
		bool GetIsReadOnly();

		[
			DispId(514095)
		]
		void SetIsReadOnly(bool argValue);

		[
			DispId(514096),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_GetDefaultModelLink();

		[
			DispId(514097),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		void SetDefaultModelLink(object argValue);

		[
			DispId(514098)
		]
		bool GetFromTemplate();

		[
			DispId(514099)
		]
		void SetFromTemplate(bool argValue);

		/// <summary>
		/// No setter is declared for this flag, so it cannot be changed through this interface.
		/// </summary>
		[
			DispId(514100)
		]
		bool GetIsSystemModel();

		/// <summary>
		/// Pairs with GetModelKind even though its DispId comes from a later range; binding goes by
		/// number alone.
		/// </summary>
		[
			DispId(514212)
		]
		void SetModelKind(string argValue);

		/// <summary>
		/// Pairs with GetID despite the different casing; each name binds to its own DispId.
		/// </summary>
		[
			DispId(514213)
		]
		void SetId(string argValue);
	}
}
