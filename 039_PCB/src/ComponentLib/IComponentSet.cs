/*
 * Declares the dispatch interface of a component set, the container that both a library document
 * and a group point to. It exposes its required parameters, required models, model links, part
 * choice list links, top and default groups and component template as untyped objects. It keeps
 * vault, folder, lifecycle definition, revision naming scheme and template GUIDs, plus a vault
 * name, as string properties, and it can save itself to a file or load itself from one.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer;
using Melnotro.Designer.DbLib;
using Melnotro.Designer.DbLib.Enums;
using Melnotro.Designer.Framework;
using Melnotro.Designer.Events;
namespace ComponentLib
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IComponentSet : IAbstractObject
	{
		[DispId(510756)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_RequiredParameters();

		[DispId(510757)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_RequiredModels();

		[DispId(510758)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_ModelLinks();

		[DispId(510759)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_PartChoiceListLinks();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510760)]
		object internal_TopGroup();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510761)]
		object internal_DefaultGroup();

		[DispId(510762)]
		string GetVaultGUID();

		[DispId(510763)]
		void SetVaultGUID(string argValue);

		[DispId(510764)]
		string GetVaultName();

		[DispId(510765)]
		void SetVaultName(string argValue);

		[DispId(510766)]
		string GetFolderGUID();

		[DispId(510767)]
		void SetFolderGUID(string argValue);

		[DispId(510768)]
		string GetLifecycleDefinitionGUID();

		[DispId(510769)]
		void SetLifecycleDefinitionGUID(string argValue);

		[DispId(510770)]
		string GetRevisionNamingSchemeGUID();

		[DispId(510771)]
		void SetRevisionNamingSchemeGUID(string argValue);

		[DispId(510772)]
		string GetTemplateVaultGUID();

		[DispId(510773)]
		void SetTemplateVaultGUID(string argValue);

		[DispId(510774)]
		string GetTemplateRevisionGUID();

		[DispId(510775)]
		void SetTemplateRevisionGUID(string argValue);

		[DispId(510776)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_ComponentTemplate();

		/// <summary>
		/// Both file methods return a bool, which callers should test to learn whether the save or
		/// load went through.
		/// </summary>
		[DispId(510777)]
		bool SaveToFile(string argFileName);

		[DispId(510778)]
		bool LoadFromFile(string argFileName);
	}
}
