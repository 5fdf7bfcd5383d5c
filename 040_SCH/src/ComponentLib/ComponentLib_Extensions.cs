/*
 * Adds typed extension methods to component-library interfaces whose own members take and return
 * plain object. Each setter or list change widens its typed argument to object and forwards it to
 * the interface member of the same name. Each getter calls the matching Internal_ member and
 * narrows the result with `as`, so a null or differently typed result reaches the caller as null
 * instead of raising an exception. The helpers keep no state and need no call order; they only
 * give typed access at the call site.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DXP;
using ComponentLib;

namespace ComponentLib
{
/// <summary>
/// Remove and Contains forward the item as object, so matching an item is decided by the list's own
/// object-taking member, not here.
/// </summary>
public static class IComponentTemplateComponentTypeListHelper
{
	/// <summary>
	/// This Add returns nothing, unlike the Add helpers on the part choice, required part choice,
	/// sub part choice and pin map lists, which pass through an int result.
	/// </summary>
	public static void Add(this IComponentTemplateComponentTypeList componenttemplatecomponenttypelistIntf, IComponentTemplateComponentType argComponentType)
	{
		object I = argComponentType;
		componenttemplatecomponenttypelistIntf.Add(I);
	}

	public static void Remove(this IComponentTemplateComponentTypeList componenttemplatecomponenttypelistIntf, IComponentTemplateComponentType argComponentType)
	{
		object I = argComponentType;
		componenttemplatecomponenttypelistIntf.Remove(I);
	}

	public static bool Contains(this IComponentTemplateComponentTypeList componenttemplatecomponenttypelistIntf, IComponentTemplateComponentType argComponentType)
	{
		object I = argComponentType;
		return componenttemplatecomponenttypelistIntf.Contains(I);
	}

	/// <summary>
	/// The index goes straight to Internal_Get with no range check here, so any bounds handling
	/// belongs to the list.
	/// </summary>
	public static IComponentTemplateComponentType Get(this IComponentTemplateComponentTypeList componenttemplatecomponenttypelistIntf, int argI)
	{
		return componenttemplatecomponenttypelistIntf.Internal_Get(argI) as IComponentTemplateComponentType;
	}

}

public static class IComponentLibraryCommandHandlerHelper
{
	/// <summary>
	/// The set is widened to object and forwarded as it is, including when it is null.
	/// </summary>
	public static void HandleSetComponentSet(this IComponentLibraryCommandHandler componentlibrarycommandhandlerIntf, IComponentSet argComponentSet)
	{
		object I = argComponentSet;
		componentlibrarycommandhandlerIntf.HandleSetComponentSet(I);
	}

	public static IComponentDefinitionList GetSelectedComponents(this IComponentLibraryCommandHandler componentlibrarycommandhandlerIntf)
	{
		// A result that is not an IComponentDefinitionList comes back as null rather than failing.
		return componentlibrarycommandhandlerIntf.Internal_GetSelectedComponents() as IComponentDefinitionList;
	}

}

public static class IPartChoiceDataHelper
{
	public static IRequiredPartChoice GetRequiredPartChoice(this IPartChoiceData partchoicedataIntf)
	{
		return partchoicedataIntf.Internal_GetRequiredPartChoice() as IRequiredPartChoice;
	}

	/// <summary>
	/// GetRequiredPartChoice narrows with `as`, so anything of another type that the interface
	/// returns reads back as null.
	/// </summary>
	public static void SetRequiredPartChoice(this IPartChoiceData partchoicedataIntf, IRequiredPartChoice argValue)
	{
		object I = argValue;
		partchoicedataIntf.SetRequiredPartChoice(I);
	}

	public static ISubPartChoiceDataList GetSubPartChoiceDatas(this IPartChoiceData partchoicedataIntf)
	{
		return partchoicedataIntf.Internal_GetSubPartChoiceDatas() as ISubPartChoiceDataList;
	}

	public static void SetSubPartChoiceDatas(this IPartChoiceData partchoicedataIntf, ISubPartChoiceDataList argValue)
	{
		object I = argValue;
		partchoicedataIntf.SetSubPartChoiceDatas(I);
	}

}

public static class IPartChoiceDataListHelper
{
	public static int Add(this IPartChoiceDataList partchoicedatalistIntf, IPartChoiceData argItem)
	{
		object I = argItem;
		// Passes through the int returned by the list's Add.
		return partchoicedatalistIntf.Add(I);
	}

	public static IPartChoiceData Get(this IPartChoiceDataList partchoicedatalistIntf, int argI)
	{
		return partchoicedatalistIntf.Internal_Get(argI) as IPartChoiceData;
	}

}

public static class IRequiredPartChoiceListHelper
{
	public static int Add(this IRequiredPartChoiceList requiredpartchoicelistIntf, IRequiredPartChoice argItem)
	{
		object I = argItem;
		return requiredpartchoicelistIntf.Add(I);
	}

	public static IRequiredPartChoice Get(this IRequiredPartChoiceList requiredpartchoicelistIntf, int argI)
	{
		return requiredpartchoicelistIntf.Internal_Get(argI) as IRequiredPartChoice;
	}

}

public static class IReplaceComponentRevisionLinkInfoHelper
{
	/// <summary>
	/// The revision type comes from the DXP namespace and is named in full here.
	/// </summary>
	public static DXP.IULB_ItemRevision GetNewRevision(this IReplaceComponentRevisionLinkInfo replacecomponentrevisionlinkinfoIntf)
	{
		return replacecomponentrevisionlinkinfoIntf.Internal_GetNewRevision() as DXP.IULB_ItemRevision;
	}

	public static void SetNewRevision(this IReplaceComponentRevisionLinkInfo replacecomponentrevisionlinkinfoIntf, DXP.IULB_ItemRevision argValue)
	{
		object I = argValue;
		replacecomponentrevisionlinkinfoIntf.SetNewRevision(I);
	}

	public static DXP.IInterfaceList GetItems(this IReplaceComponentRevisionLinkInfo replacecomponentrevisionlinkinfoIntf)
	{
		return replacecomponentrevisionlinkinfoIntf.Internal_GetItems() as DXP.IInterfaceList;
	}

	public static void SetItems(this IReplaceComponentRevisionLinkInfo replacecomponentrevisionlinkinfoIntf, DXP.IInterfaceList argValue)
	{
		object I = argValue;
		replacecomponentrevisionlinkinfoIntf.SetItems(I);
	}

}

public static class IComponentPinMappingEditorHelper
{
	/// <summary>
	/// Only the definition is widened to object; argForceRefresh is passed through unchanged.
	/// </summary>
	public static void SetComponent(this IComponentPinMappingEditor componentpinmappingeditorIntf, IComponentDefinition argComponentDefinition, bool argForceRefresh)
	{
		object I = argComponentDefinition;
		componentpinmappingeditorIntf.SetComponent(I, argForceRefresh);
	}

	public static IComponentDefinition GetComponent(this IComponentPinMappingEditor componentpinmappingeditorIntf)
	{
		return componentpinmappingeditorIntf.Internal_GetComponent() as IComponentDefinition;
	}

}

public static class ISubPartChoiceDataListHelper
{
	public static int Add(this ISubPartChoiceDataList subpartchoicedatalistIntf, ISubPartChoiceData argItem)
	{
		object I = argItem;
		return subpartchoicedatalistIntf.Add(I);
	}

	public static ISubPartChoiceData Get(this ISubPartChoiceDataList subpartchoicedatalistIntf, int argI)
	{
		return subpartchoicedatalistIntf.Internal_Get(argI) as ISubPartChoiceData;
	}

}

public static class IPinMapListHelper
{
	public static int Add(this IPinMapList pinmaplistIntf, IPinMap argItem)
	{
		object I = argItem;
		return pinmaplistIntf.Add(I);
	}

	public static IPinMap Get(this IPinMapList pinmaplistIntf, int argI)
	{
		return pinmaplistIntf.Internal_Get(argI) as IPinMap;
	}

	/// <summary>
	/// Unlike Add, AddNew takes no item and returns whatever Internal_AddNew yields, narrowed to
	/// IPinMap.
	/// </summary>
	public static IPinMap AddNew(this IPinMapList pinmaplistIntf)
	{
		return pinmaplistIntf.Internal_AddNew() as IPinMap;
	}

}

}
