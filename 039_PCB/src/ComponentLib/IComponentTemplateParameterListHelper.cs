/*
 * Adds typed overloads over IComponentTemplateParameterList. Add, Remove and Contains widen an
 * IComponentTemplateParameter to object and forward it to the interface's Obsolete members, and
 * Get casts the indexed result back with as. Instance members bind before extension methods, so
 * each forwarded call reaches the interface rather than recursing into the helper.
 */
using System;
using Melnotro.Designer;
using Melnotro.Designer.DbLib;
using Melnotro.Designer.DbLib.Enums;
using Melnotro.Designer.Framework;
using Melnotro.Designer.Events;
namespace ComponentLib
{
	public static class IComponentTemplateParameterListHelper
	{
		public static void Add(this IComponentTemplateParameterList componenttemplateparameterlistIntf,
		   IComponentTemplateParameter argParameter)
		{
			object tmpargParameter = argParameter;
			componenttemplateparameterlistIntf.Add(tmpargParameter);
		}

		public static void Remove(this IComponentTemplateParameterList componenttemplateparameterlistIntf,
		   IComponentTemplateParameter argParameter)
		{
			object tmpargParameter = argParameter;
			componenttemplateparameterlistIntf.Remove(tmpargParameter);
		}

		public static bool Contains(this IComponentTemplateParameterList componenttemplateparameterlistIntf,
		   IComponentTemplateParameter argParameter)
		{
			object tmpargParameter = argParameter;
			bool tmpRes = componenttemplateparameterlistIntf.Contains(tmpargParameter);
			return tmpRes;
		}

		public static IComponentTemplateParameter Get(this IComponentTemplateParameterList componenttemplateparameterlistIntf, int argI)
		{
			// The index is passed through with no bounds check here, and any result that is not a
			// template parameter comes back as null.
			object tmpRes = componenttemplateparameterlistIntf.internal_Get(argI);
			return tmpRes as IComponentTemplateParameter;
		}
	}
}
