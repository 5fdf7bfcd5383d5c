/*
 * Declares the dispatch list of component definitions. Add takes an untyped item and returns an
 * int, and internal_Get fetches an element by integer index. Count is inherited from the base list
 * interface.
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
	public interface IComponentDefinitionList : IAbstractObjectList
	{
		[DispId(510633)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Add(object argItem);
                [DispId(510634)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                object internal_Get(int argI);

	}
}
