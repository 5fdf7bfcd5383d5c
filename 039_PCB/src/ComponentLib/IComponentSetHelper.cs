/*
 * Adds typed accessors over IComponentSet. Each extension calls the hidden internal_ member of the
 * same name and casts the untyped result with as to the matching list, group or template
 * interface. It returns null when that result is null or does not implement the interface.
 */
using Melnotro.Designer;
using Melnotro.Designer.DbLib;
using Melnotro.Designer.DbLib.Enums;
using Melnotro.Designer.Framework;
using Melnotro.Designer.Events;
namespace ComponentLib
{
	public static class IComponentSetHelper
	{
		public static IRequiredParameterList RequiredParameters(this IComponentSet componentsetIntf)
		{
			object tmpRes = componentsetIntf.internal_RequiredParameters();
			return tmpRes as IRequiredParameterList;
		}

		public static IRequiredModelList RequiredModels(this IComponentSet componentsetIntf)
		{
			object tmpRes = componentsetIntf.internal_RequiredModels();
			return tmpRes as IRequiredModelList;
		}

		public static IModelLinkList ModelLinks(this IComponentSet componentsetIntf)
		{
			object tmpRes = componentsetIntf.internal_ModelLinks();
			return tmpRes as IModelLinkList;
		}

		public static IPartChoiceListLinkList PartChoiceListLinks(this IComponentSet componentsetIntf)
		{
			object tmpRes = componentsetIntf.internal_PartChoiceListLinks();
			return tmpRes as IPartChoiceListLinkList;
		}

		/// <summary>
		/// The top group comes back as ITopGroup, while the default group in the next helper is
		/// cast to IGroup, so the two are not interchangeable at compile time.
		/// </summary>
		public static ITopGroup TopGroup(this IComponentSet componentsetIntf)
		{
			object tmpRes = componentsetIntf.internal_TopGroup();
			return tmpRes as ITopGroup;
		}

		public static IGroup DefaultGroup(this IComponentSet componentsetIntf)
		{
			object tmpRes = componentsetIntf.internal_DefaultGroup();
			return tmpRes as IGroup;
		}

		public static IComponentTemplate ComponentTemplate(this IComponentSet componentsetIntf)
		{
			object tmpRes = componentsetIntf.internal_ComponentTemplate();
			return tmpRes as IComponentTemplate;
		}
	}
}
