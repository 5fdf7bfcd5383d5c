/*
 * Declares the dispatch base for library lists, which offers only an element count; typed lists
 * such as the component definition list add their own access members on top.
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
	public interface IAbstractObjectList : IAbstractObject
	{
		[DispId(510538)]
		int Count();

	}
}
