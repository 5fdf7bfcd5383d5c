/*
 * Holds the string names of the component library's object kinds. They run from the abstract base
 * kinds through groups, required parameters and models, model links and choices, parameters, part
 * choices, component definitions and sets, to the library document, manager and component template
 * pieces. Every value equals its constant's name with the ServiceName suffix removed.
 */
namespace ComponentLib
{
	/// <summary>
	/// The members are const, so the compiler copies their values into every assembly that uses
	/// them. Changing a string means those callers must be rebuilt too.
	/// </summary>
	public static class ServiceNames
	{
		/// <summary>
		/// Several names match the shared interfaces in this namespace, such as AbstractObject for
		/// IAbstractObject and GloballyIdentifiedObject for IGloballyIdentifiedObject.
		/// </summary>
		public const string AbstractObjectServiceName = "AbstractObject";
		public const string GloballyIdentifiedObjectServiceName = "GloballyIdentifiedObject";
		public const string AbstractItemServiceName = "AbstractItem";
		public const string AbstractObjectListServiceName = "AbstractObjectList";
		public const string AbstractGroupServiceName = "AbstractGroup";
		public const string GroupServiceName = "Group";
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
		/// <summary>
		/// The template interfaces for parameters, parameter lists, parameter values, the revision
		/// naming scheme and the vault each have a matching name among the entries from here to the
		/// end.
		/// </summary>
		public const string ComponentTemplateVaultServiceName = "ComponentTemplateVault";
		public const string ComponentTemplateLifecyleDefinitionServiceName = "ComponentTemplateLifecyleDefinition";
		public const string ComponentTemplateRevisionNamingSchemeServiceName = "ComponentTemplateRevisionNamingScheme";
		public const string ComponentTemplateItemNamingTemplateServiceName = "ComponentTemplateItemNamingTemplate";
		public const string ComponentTemplateDefaultFolderServiceName = "ComponentTemplateDefaultFolder";
		public const string ComponentTemplateParameterServiceName = "ComponentTemplateParameter";
		public const string ComponentTemplateParameterListServiceName = "ComponentTemplateParameterList";
		public const string ComponentTemplateServiceName = "ComponentTemplate";
		public const string ComponentTemplateParameterValueServiceName = "ComponentTemplateParameterValue";
	}
}
