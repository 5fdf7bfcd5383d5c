/*
 * Declares the dispatch interface for a template's lifecycle definition setting. It holds the
 * definition's GUID as a string and an allow-override bool, each readable and writable through
 * paired get and set members.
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
	public interface IComponentTemplateLifecyleDefinition : IAbstractObject
	{
		[DispId(510783)]
		string GetLifecycleDefinitionGUID();

		[DispId(510784)]
		void SetLifecycleDefinitionGUID(string argValue);

		[DispId(510785)]
		bool GetAllowOverride();

		[DispId(510786)]
		void SetAllowOverride(bool argValue);

	}
}
