/*
 * Adds typed access to a template parameter's default value. The getter casts the untyped result
 * to IComponentTemplateParameterValue with as, giving null on a mismatch. The setter widens its
 * argument to object before forwarding it to the Obsolete interface setter.
 */
using Melnotro.Designer;
using Melnotro.Designer.DbLib;
using Melnotro.Designer.DbLib.Enums;
using Melnotro.Designer.Framework;
using Melnotro.Designer.Events;
namespace ComponentLib
{
	public static class IComponentTemplateParameterHelper
	{
		public static IComponentTemplateParameterValue GetDefaultValue(this IComponentTemplateParameter componenttemplateparameterIntf)
		{
			object tmpRes = componenttemplateparameterIntf.internal_GetDefaultValue();
			return tmpRes as IComponentTemplateParameterValue;
		}

		public static void SetDefaultValue(this IComponentTemplateParameter componenttemplateparameterIntf, IComponentTemplateParameterValue argValue)
		{
			object tmpargValue = argValue;
			componenttemplateparameterIntf.SetDefaultValue(tmpargValue);
		}
	}
}
