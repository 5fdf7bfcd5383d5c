/*
 * Declares the dispatch interface for a template's revision naming scheme setting. It holds the
 * scheme GUID as a string and a bool telling whether that value may be overridden, each with a
 * getter and a setter.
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
	public interface IComponentTemplateRevisionNamingScheme : IAbstractObject
	{
		[DispId(510787)]
		string GetRevisionNamingSchemeGUID();

		[DispId(510788)]
		void SetRevisionNamingSchemeGUID(string argValue);

		[DispId(510789)]
		bool GetAllowOverride();

		[DispId(510790)]
		void SetAllowOverride(bool argValue);
	}
}
