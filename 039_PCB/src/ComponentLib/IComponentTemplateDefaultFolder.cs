/*
 * Declares the dispatch interface for a template's default folder setting. It holds the folder
 * GUID as a string and a bool telling whether that default may be overridden, each with a getter
 * and a setter.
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
	public interface IComponentTemplateDefaultFolder : IAbstractObject
	{
		[DispId(510795)]
		string GetDefaultFolderGUID();

		[DispId(510796)]
		void SetDefaultFolderGUID(string argValue);

		[DispId(510797)]
		bool GetAllowOverride();

		[DispId(510798)]
		void SetAllowOverride(bool argValue);

	}
}
