/*
 * Declares the dispatch interface for a template's item naming template setting. It holds the
 * naming template as a string and a bool flag telling whether that value may be overridden, each
 * with a getter and a setter.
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
	public interface IComponentTemplateItemNamingTemplate : IAbstractObject
	{
		[DispId(510791)]
		string GetItemNamingTemplate();

		[DispId(510792)]
		void SetItemNamingTemplate(string argValue);

		[DispId(510793)]
		bool GetAllowOverride();

		[DispId(510794)]
		void SetAllowOverride(bool argValue);

	}
}
