/*
 * Declares the dispatch interface of a template parameter, whose only members read and write an
 * untyped default value. Both members are hidden from IntelliSense, and only the setter is marked
 * Obsolete.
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
	public interface IComponentTemplateParameter : IAbstractObject
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510799)]
		object internal_GetDefaultValue();

		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510800)]
		void SetDefaultValue(object argValue);
	}
}
