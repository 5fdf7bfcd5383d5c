/*
 * Declares the dispatch interface of a component template. It carries a version string and exposes
 * its target vault, lifecycle definition, revision naming scheme, item naming template, default
 * folder and parameter list as untyped objects. It also holds vault, item and revision GUIDs as
 * strings. The template can be loaded from a vault revision or from a file and saved to a file,
 * and each of these operations returns a bool.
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
	public interface IComponentTemplate : IAbstractObject
	{
		[DispId(510816)]
		string GetVersion();

		[DispId(510817)]
		void SetVersion(string argValue);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510818)]
		object internal_GetTargetVault();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510820)]
		object internal_GetLifecycleDefinition();

		[DispId(510822)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetRevisionNamingScheme();

		[DispId(510824)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetItemNamingTemplate();

		[DispId(510826)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetDefaultFolder();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510828)]
		object internal_GetParameters();

		/// <summary>
		/// Takes the vault GUID and the revision GUID as two strings in that order; swapping them
		/// still compiles, because both are plain strings.
		/// </summary>
		[DispId(510830)]
		bool LoadComponentTemplateFromRevisionGUID(string argVaultGUID, string argRevisionGUID);

		[DispId(510831)]
		bool LoadComponentTemplateFromFile(string argFilePath);

		[DispId(510832)]
		bool SaveComponentTemplateToFile(string argFilePath);

		[DispId(510843)]
		string GetVaultGUID();

		[DispId(510844)]
		string GetItemGUID();

		[DispId(510845)]
		string GetRevisionGUID();

		[DispId(510846)]
		void SetVaultGUID(string argVaultGUID);

		[DispId(510847)]
		void SetItemGUID(string argItemGUID);

		[DispId(510848)]
		void SetRevisionGUID(string argRevisionGUID);

		/// <summary>
		/// Each object setter from here down is marked Obsolete, so a direct call to one draws a
		/// compiler warning; the matching getters above carry no such mark.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		[DispId(510849)]
		void SetTargetVault(object argValue);

		[DispId(510850)]
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetLifecycleDefinition(object argValue);

		[DispId(510851)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		void SetRevisionNamingScheme(object argValue);

		[DispId(510852)]
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetItemNamingTemplate(object argValue);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510853)]
		[Obsolete]
		void SetDefaultFolder(object argValue);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		[DispId(510854)]
		void SetParameters(object argValue);

	}
}
