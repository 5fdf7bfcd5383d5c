/*
 * Declares the dispatch interface for a template's target vault setting, holding the vault GUID as
 * a string and an allow-override bool, both readable and writable.
 */
using System;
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
	public interface IComponentTemplateVault : IAbstractObject
	{
		[DispId(510779)]
		string GetVaultGUID();

		[DispId(510780)]
		void SetVaultGUID(string argValue);

		[DispId(510781)]
		bool GetAllowOverride();

		[DispId(510782)]
		void SetAllowOverride(bool argValue);

	}
}
