/*
 * Adds typed wrappers over IComponentTemplate. The getters call the hidden internal_Get members
 * and cast the untyped result with as, which yields null when the result is null or of another
 * type. The setters widen their typed argument to object and forward it to the interface's
 * Obsolete object setters. This lets a caller pass a vault, lifecycle definition, naming scheme,
 * naming template, default folder or parameter list without handling object directly.
 */
using Melnotro.Designer;
using Melnotro.Designer.DbLib;
using Melnotro.Designer.DbLib.Enums;
using Melnotro.Designer.Framework;
using Melnotro.Designer.Events;
namespace ComponentLib
{
	public static class IComponentTemplateHelper
	{
		public static IComponentTemplateVault GetTargetVault(this IComponentTemplate componenttemplateIntf)
		{
			object tmpRes = componenttemplateIntf.internal_GetTargetVault();
			return tmpRes as IComponentTemplateVault;
		}

		public static IComponentTemplateLifecyleDefinition GetLifecycleDefinition(this IComponentTemplate componenttemplateIntf)
		{
			object tmpRes = componenttemplateIntf.internal_GetLifecycleDefinition();
			return tmpRes as IComponentTemplateLifecyleDefinition;
		}

		public static IComponentTemplateRevisionNamingScheme GetRevisionNamingScheme(this IComponentTemplate componenttemplateIntf)
		{
			object tmpRes = componenttemplateIntf.internal_GetRevisionNamingScheme();
			return tmpRes as IComponentTemplateRevisionNamingScheme;
		}

		public static IComponentTemplateItemNamingTemplate GetItemNamingTemplate(this IComponentTemplate componenttemplateIntf)
		{
			object tmpRes = componenttemplateIntf.internal_GetItemNamingTemplate();
			return tmpRes as IComponentTemplateItemNamingTemplate;
		}

		public static IComponentTemplateDefaultFolder GetDefaultFolder(this IComponentTemplate componenttemplateIntf)
		{
			object tmpRes = componenttemplateIntf.internal_GetDefaultFolder();
			return tmpRes as IComponentTemplateDefaultFolder;
		}

		/// <summary>
		/// Returns the template's parameter list typed for the list helper, whose Get reads
		/// parameters by index.
		/// </summary>
		public static IComponentTemplateParameterList GetParameters(this IComponentTemplate componenttemplateIntf)
		{
			object tmpRes = componenttemplateIntf.internal_GetParameters();
			return tmpRes as IComponentTemplateParameterList;
		}
                /// <summary>
                /// Takes the same vault interface that GetTargetVault returns, so a value read with
                /// that getter can be handed back here without a cast.
                /// </summary>
                public static void SetTargetVault(this IComponentTemplate componenttemplateIntf, IComponentTemplateVault argValue)
		{
			object tmpargValue = argValue;
			// Instance members bind before extension methods, so this call reaches the interface's
			// SetTargetVault(object) rather than this helper again; the same holds for each setter
			// below.
			componenttemplateIntf.SetTargetVault(tmpargValue);
		}

		public static void SetLifecycleDefinition(this IComponentTemplate componenttemplateIntf, IComponentTemplateLifecyleDefinition argValue)
		{
			object tmpargValue = argValue;
			componenttemplateIntf.SetLifecycleDefinition(tmpargValue);
		}

		public static void SetRevisionNamingScheme(this IComponentTemplate componenttemplateIntf, IComponentTemplateRevisionNamingScheme argValue)
		{
			object tmpargValue = argValue;
			componenttemplateIntf.SetRevisionNamingScheme(tmpargValue);
		}

		public static void SetItemNamingTemplate(this IComponentTemplate componenttemplateIntf, IComponentTemplateItemNamingTemplate argValue)
		{
			object tmpargValue = argValue;
			componenttemplateIntf.SetItemNamingTemplate(tmpargValue);
		}

		public static void SetDefaultFolder(this IComponentTemplate componenttemplateIntf, IComponentTemplateDefaultFolder argValue)
		{
			object tmpargValue = argValue;
			componenttemplateIntf.SetDefaultFolder(tmpargValue);
		}

		public static void SetParameters(this IComponentTemplate componenttemplateIntf, IComponentTemplateParameterList argValue)
		{
			object tmpargValue = argValue;
			componenttemplateIntf.SetParameters(tmpargValue);
		}
	}
}
