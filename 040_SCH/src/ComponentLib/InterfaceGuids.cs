/*
 * Gathers GUID strings in one static class, one constant for each interface, named after it with a
 * Guid suffix. Every value is written in braces with upper-case hex digits, a form that Guid
 * parsing accepts. Because they are const strings, they can be used where C# needs a compile-time
 * value, such as an attribute argument.
 */
namespace ComponentLib
{
   /// <summary>
   /// The class is static and has only const members, so it has no instances and no state. Each use
   /// of a constant is replaced by its literal at compile time, so changing a value here does not
   /// reach assemblies already built against it until they are rebuilt.
   /// </summary>
   public static class InterfaceGuids
	{
		/// <summary>
		/// The entries for the abstract base types come first: object, globally identified object,
		/// item, list and group. The list and item interfaces in this namespace derive from
		/// IAbstractObject and IAbstractObjectList.
		/// </summary>
		public const string IAbstractObjectGuid = "{B9D30910-320D-4528-A4A2-C3CA3739C559}";
		public const string IGloballyIdentifiedObjectGuid = "{848B7F27-E48A-4053-8967-164C5DD072EC}";
		public const string IAbstractItemGuid = "{E1943227-2CEC-4F89-96CA-DC2B767ABB64}";
		public const string IAbstractObjectListGuid = "{F2C37D49-020F-4536-BEA8-A9129AE6E9BF}";
		public const string IAbstractGroupGuid = "{394F5034-725E-493B-BC2C-23150DC803F6}";
		public const string IGroupGuid = "{5B17BF6A-9CB3-4B88-879D-C0BCF972BDE4}";
		/// <summary>
		/// The required parameter and required model entries each pair an item GUID with a list
		/// GUID, a pattern that many families below repeat.
		/// </summary>
		public const string IRequiredParameterGuid = "{65CA4634-8CEA-4C7F-8FFE-BFEE309ADD4C}";
		public const string IRequiredParameterListGuid = "{AC931B95-87BF-49ED-93D8-EF418EC0C8DD}";
		public const string IRequiredModelGuid = "{1F585CA3-869B-42C0-B377-A9DFE5B6A03A}";
		public const string IRequiredModelListGuid = "{A0B3E71F-CDF3-48C9-B6A1-A1788571B181}";
		public const string IModelLinkGuid = "{25000CED-67D7-438B-A753-31642C5005F0}";
		public const string IModelLinkListGuid = "{5434EC75-3553-48B5-B19A-B013B28F13E0}";
		public const string IModelChoiceGuid = "{1C44BD09-9910-40DC-A8ED-53843487CC5C}";
		public const string IModelChoiceListGuid = "{B7DA9E7D-BC23-4757-AEE6-7763B6B4C3AA}";
		public const string IParameterGuid = "{2AEF6976-AAD6-46DC-BA9C-01B6D6E87538}";
		public const string IParameterListGuid = "{B7DA9E7D-BC23-4757-AEE6-7763B6B4C3AA}";
		public const string IGroupListGuid = "{0C7C228B-5CAC-449F-8145-893D166CFC46}";
		/// <summary>
		/// The part choice entries are split up: IPartChoiceListLinkListGuid and
		/// IPartChoiceListChoiceListGuid come further down, after the component definition GUIDs.
		/// </summary>
		public const string IPartChoiceGuid = "{5D6F4776-7C92-4991-8AF8-6877F705F804}";
		public const string IPartChoiceListLinkGuid = "{5AE1CC25-BF5A-4595-8393-933145C08657}";
		public const string IPartChoiceListChoiceGuid = "{7A7FC748-60FD-454A-A590-7868C8E7A2F7}";
		public const string IComponentDefinitionGuid = "{56CB770D-C682-4B30-B9E5-B2F9C438D6D2}";
		public const string IComponentDefinitionListGuid = "{29BD44CE-6753-4B66-87AA-8C7A0663D2E7}";
		public const string IPartChoiceListLinkListGuid = "{E897B6DA-A1F2-48DA-8558-3EFE6B81DFDA}";
		public const string ITopGroupGuid = "{1760F7BB-1554-4017-A53A-F8897A8D1802}";
		public const string IPartChoiceListChoiceListGuid = "{49440A41-20F6-4F6E-947F-B6A9EB141FAC}";
		/// <summary>
		/// GUIDs for the library document, the manager and the component set.
		/// </summary>
		public const string IComponentLibraryDocumentGuid = "{2B860FC3-C811-4BB3-8BB0-12CD8D5A98DF}";
		public const string IComponentLibraryManagerGuid = "{8480E19E-98FF-4277-ACBE-726EC870DFB7}";
		public const string IComponentSetGuid = "{F2DDC4EF-6E9B-4D81-8BA6-9F1EFDF75AA4}";
		/// <summary>
		/// The component template family covers vault, lifecycle, revision naming, item naming,
		/// default folder, parameter, model link and component type interfaces. Callers refer to
		/// each constant by its exact identifier, spelling included.
		/// </summary>
		public const string IComponentTemplateVaultGuid = "{C91A6140-E578-4729-B7F7-371D6B675D52}";
		public const string IComponentTemplateLifecyleDefinitionGuid = "{1B319ED9-9401-4DE3-9727-0D0BA0E5824E}";
		public const string IComponentTemplateRevisionNamingSchemeGuid = "{D0B6318C-CD17-486C-AB10-AB9D758C1767}";
		public const string IComponentTemplateItemNamingTemplateGuid = "{76B2CB78-4FE3-4C66-B19E-B4CEFF95EDE1}";
		public const string IComponentTemplateDefaultFolderGuid = "{16CCBCC2-20D5-413C-8EAC-5961AE5BEEF1}";
		public const string IComponentTemplateParameterGuid = "{9A0CD849-6DBB-4B1A-8E02-97EE6740C123}";
		public const string IComponentTemplateParameterListGuid = "{BD6E3384-5905-4E17-9AC2-B6623FA915C4}";
		public const string IComponentTemplateGuid = "{E50BDE79-1BE0-4AE1-8797-7B3CCD2605A1}";
		public const string IComponentTemplateParameterValueGuid = "{8E0F079D-B017-48C3-9FAB-C527FC2084A7}";
		public const string IComponentTemplateModelLinkGuid = "{DAD5B22B-8FF1-4A4D-AD00-15A17ECCCB17}";
		public const string IComponentTemplateModelLinkListGuid = "{E9982099-5753-47F5-82CA-D5823D053790}";
		public const string IComponentTemplateComponentTypeGuid = "{DAD5B22B-8FF1-4A4D-AD00-15A17ECCCB17}";
		public const string IComponentTemplateComponentTypeListGuid = "{E9982099-5753-47F5-82CA-D5823D053790}";
		public const string IComponentTypeGuid = "{DA2AE10B-399A-450B-9F0F-73E774CCE601}";
		public const string IComponentLibraryCommandHandlerGuid = "{31EABBDE-9266-45FC-A453-FA1979F2AB5F}";
		/// <summary>
		/// The part choice data and required part choice GUIDs belong to interfaces declared in
		/// this namespace under the same names without the Guid suffix.
		/// </summary>
		public const string IPartChoiceDataGuid = "{964DDA7D-F8B7-4F2C-A4A6-E8964CEB3743}";
		public const string IPartChoiceDataListGuid = "{5030AD19-E0A5-40FD-BA8F-8FEA05C9AB93}";
		public const string IRequiredPartChoiceGuid = "{81C3A0BB-6B6F-45FD-87EB-DEBF87688364}";
		public const string IRequiredPartChoiceListGuid = "{6C54358E-3AE0-445A-BE61-74F0C45D0414}";
		public const string IReplaceComponentRevisionLinkInfoGuid = "{CC98FFD6-3ECA-4A50-AC3E-819A6FEC6378}";
		/// <summary>
		/// The command handler 2 constant is separate from IComponentLibraryCommandHandlerGuid and
		/// holds its own value.
		/// </summary>
		public const string IComponentLibraryCommandHandler2Guid = "{764D0963-9C8F-4BF1-8099-4852E77AF713}";
		public const string IRequiredComponentTypeGuid = "{3B4C2F58-0B28-455D-B307-22CF229B44AC}";
		public const string IComponentTypeComponentTemplatePairGuid = "{0D5A752C-9AB2-4FF0-847A-D50CB65F8DDD}";
		public const string IComponentPinMappingEditorGuid = "{B55371CD-9DD5-4AA9-A656-8893238FE526}";
		/// <summary>
		/// The sub-part choice data and pin map entries close the class; each belongs to an
		/// interface declared in this namespace with the same base name.
		/// </summary>
		public const string ISubPartChoiceDataGuid = "{CC55985E-5D34-413E-899D-3C14174BEF71}";
		public const string ISubPartChoiceDataListGuid = "{8ED3EC5B-EAE8-417D-A319-889CD724DBBE}";
		public const string IPinMapGuid = "{BC83B5BE-0511-4DB4-88B1-19EF3FF0E5CF}";
		public const string IPinMapListGuid = "{9F7A4E39-43B0-49B3-99B8-98C1D8043E98}";
	}
}
