/*
 * Declares the string constants that name the component library's services, plus a four-member
 * enumeration of part choice kinds. Neither type holds state or runs code. Callers read the
 * constants and enum members directly, so the only rules here are the exact string values and the
 * enum's implicit numbering.
 */
namespace ComponentLib;

/// <summary>
/// Each value is its constant's name with the trailing ServiceName removed; for example,
/// ComponentDefinitionServiceName holds ComponentDefinition. These are const fields, so C# copies
/// each value into every assembly that reads it at compile time. An edited value therefore reaches
/// a caller only after that caller is rebuilt.
/// </summary>
public static class ServiceNames
{
       public const string AbstractObjectServiceName = "AbstractObject";
       public const string GloballyIdentifiedObjectServiceName = "GloballyIdentifiedObject";
       public const string AbstractItemServiceName = "AbstractItem";
       public const string AbstractObjectListServiceName = "AbstractObjectList";
       public const string AbstractGroupServiceName = "AbstractGroup";
       public const string GroupServiceName = "Group";
       /// <summary>
       /// Many names come in pairs, where the list form appends List to the item value, as with
       /// RequiredParameter and RequiredParameterList.
       /// </summary>
       public const string RequiredParameterServiceName = "RequiredParameter";
       public const string RequiredParameterListServiceName = "RequiredParameterList";
       public const string RequiredModelServiceName = "RequiredModel";
       public const string RequiredModelListServiceName = "RequiredModelList";
       public const string ModelLinkServiceName = "ModelLink";
       public const string ModelLinkListServiceName = "ModelLinkList";
       public const string ModelChoiceServiceName = "ModelChoice";
       public const string ModelChoiceListServiceName = "ModelChoiceList";
       public const string ParameterServiceName = "Parameter";
       public const string ParameterListServiceName = "ParameterList";
       public const string GroupListServiceName = "GroupList";
       public const string PartChoiceServiceName = "PartChoice";
       public const string PartChoiceListLinkServiceName = "PartChoiceListLink";
       public const string PartChoiceListChoiceServiceName = "PartChoiceListChoice";
       public const string ComponentDefinitionServiceName = "ComponentDefinition";
       public const string ComponentDefinitionListServiceName = "ComponentDefinitionList";
       public const string PartChoiceListLinkListServiceName = "PartChoiceListLinkList";
       public const string TopGroupServiceName = "TopGroup";
       public const string PartChoiceListChoiceListServiceName = "PartChoiceListChoiceList";
       public const string ComponentLibraryDocumentServiceName = "ComponentLibraryDocument";
       public const string ComponentLibraryManagerServiceName = "ComponentLibraryManager";
       public const string ComponentSetServiceName = "ComponentSet";
       public const string ComponentTemplateVaultServiceName = "ComponentTemplateVault";
       /// <summary>
       /// The value keeps the spelling Lifecyle from its constant name. Any string compared with it
       /// must use that same spelling.
       /// </summary>
       public const string ComponentTemplateLifecyleDefinitionServiceName = "ComponentTemplateLifecyleDefinition";
       public const string ComponentTemplateRevisionNamingSchemeServiceName = "ComponentTemplateRevisionNamingScheme";
       public const string ComponentTemplateItemNamingTemplateServiceName = "ComponentTemplateItemNamingTemplate";
       public const string ComponentTemplateDefaultFolderServiceName = "ComponentTemplateDefaultFolder";
       public const string ComponentTemplateParameterServiceName = "ComponentTemplateParameter";
       public const string ComponentTemplateParameterListServiceName = "ComponentTemplateParameterList";
       public const string ComponentTemplateServiceName = "ComponentTemplate";
       public const string ComponentTemplateParameterValueServiceName = "ComponentTemplateParameterValue";
       public const string ComponentTemplateModelLinkServiceName = "ComponentTemplateModelLink";
       public const string ComponentTemplateModelLinkListServiceName = "ComponentTemplateModelLinkList";
       public const string ComponentTemplateComponentTypeServiceName = "ComponentTemplateComponentType";
       public const string ComponentTemplateComponentTypeListServiceName = "ComponentTemplateComponentTypeList";
       public const string ComponentTypeServiceName = "ComponentType";
       public const string ComponentLibraryCommandHandlerServiceName = "ComponentLibraryCommandHandler";
       public const string PartChoiceDataServiceName = "PartChoiceData";
       public const string PartChoiceDataListServiceName = "PartChoiceDataList";
       public const string RequiredPartChoiceServiceName = "RequiredPartChoice";
       public const string RequiredPartChoiceListServiceName = "RequiredPartChoiceList";
       public const string ReplaceComponentRevisionLinkInfoServiceName = "ReplaceComponentRevisionLinkInfo";
       /// <summary>
       /// This value differs from ComponentLibraryCommandHandler only by the trailing 2, so the two
       /// are distinct strings.
       /// </summary>
       public const string ComponentLibraryCommandHandler2ServiceName = "ComponentLibraryCommandHandler2";
       public const string RequiredComponentTypeServiceName = "RequiredComponentType";
       public const string ComponentTypeComponentTemplatePairServiceName = "ComponentTypeComponentTemplatePair";
       public const string ComponentPinMappingEditorServiceName = "ComponentPinMappingEditor";
       public const string SubPartChoiceDataServiceName = "SubPartChoiceData";
       public const string SubPartChoiceDataListServiceName = "SubPartChoiceDataList";
       public const string PinMapServiceName = "PinMap";
       public const string PinMapListServiceName = "PinMapList";
}

/// <summary>
/// No explicit values are given, so members number from zero in declaration order: pctAlnevio is 0,
/// pctOdbcInternalId 1, pctOdbcMpn 2 and pctUnlinkedMpn 3. Inserting or reordering members shifts
/// these numbers, which changes the meaning of any value already stored or passed as an integer.
/// </summary>
public enum TPartChoiceType
{
       pctAlnevio,
       pctOdbcInternalId,
       pctOdbcMpn,
       /// <summary>
       /// Casting an integer outside 0 to 3 to this type does not throw. The result simply matches
       /// none of the named members, so a switch over this enum needs a default branch for such
       /// values.
       /// </summary>
       pctUnlinkedMpn
}
