/*
 * Declares the dispatch interface of a template parameter list. Add, Remove and Contains take an
 * untyped parameter and are marked Obsolete, while internal_Get fetches an element by integer
 * index. The list extends IAbstractObject directly, not the IAbstractObjectList that carries
 * Count.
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
	public interface IComponentTemplateParameterList : IAbstractObject
	{
		[DispId(510801)]
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Add(object argParameter);

		[DispId(510802)]
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Remove(object argParameter);

		[DispId(510803)]
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool Contains(object argParameter);

		[DispId(510804)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_Get(int argI);
	}
}
