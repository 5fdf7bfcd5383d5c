namespace Melnotro.Designer.Mechatronic.Contracts
{
    public enum ComponentRecognitionType
    {
        ByCCID,
        ByName,
        CompanyComponentId,
        MethodName,

        // The NX add-in's (046) names: recognition by the CCID part attribute is CompanyComponentId, by the
        // component model's name MethodName (the two the server setting gives); the other three it tests for
        // are not given by the setting.
        CCID = CompanyComponentId,
        PartAttribute = CompanyComponentId,
        ComponentModelName = MethodName,
        None = MethodName + 1,
        UsingPropertyAndProvidedCADModels,
        UsingPropertyAndDefault3DModels,

        // The Inventor add-in's (053) names: the CCID part attribute (Cid, or CCID only), the model file's own name
        // (an individual STEP file); recognition by electrical signature and body shape is not given by the setting.
        Cid = CompanyComponentId,
        UseCompanyComponentIdOnly = CompanyComponentId,
        IndividualStepFile = MethodName,
        ByElectricalSignatureAndBodyShape = UsingPropertyAndDefault3DModels + 1,

        // The Creo add-in's (050) names: CompanyID is the CCID part attribute; recognition through a proxy model,
        // by the model or by the body (library 3D model) is not given by the setting.
        CompanyID = CompanyComponentId,
        Proxy = ByElectricalSignatureAndBodyShape + 1,
        Model,
        Body
    }

    /// <summary>
    /// Strings equal the ComponentRecognitionType member names; renaming a member needs the same
    /// change here.
    /// </summary>
    public static class MComponentRecognitionTypeValues
    {
        public const string ByName = "ByName";
        public const string ByCCID = "ByCCID";
    }

    public enum ComponentModelNamingType
    {
        FootprintFirst,
        ComponentIdFirst,
        FootprintFirstCustomPropertyThen,
        CustomPropertyFirstFootprintThen
    }

    /// <summary>
    /// Strings equal the ComponentModelNamingType member names, so text and enum convert by name.
    /// </summary>
    public static class EComponentModelNamingTypeValues
    {
        public const string FootprintFirst = "FootprintFirst";
        public const string ComponentIdFirst = "ComponentIdFirst";
        public const string FootprintFirstCustomPropertyThen = "FootprintFirstCustomPropertyThen";
        public const string CustomPropertyFirstFootprintThen = "CustomPropertyFirstFootprintThen";
    }

    /// <summary>
    /// Server setting keys, all under the MCAD. prefix; MCADModelName's key text differs from its
    /// constant name.
    /// </summary>
    public static class MCADServerSettingKeys
    {
        public const string EnableComponentsRecognition = "MCAD.EnableComponentsRecognition";
        public const string MCompanyComponentId = "MCAD.MCompanyComponentID";
        public const string ECompanyComponentId = "MCAD.ECompanyComponentID";
        public const string EnableMCADModelsUsage = "MCAD.EnableMCADModelsUsage";
        public const string MCADModelName = "MCAD.ECompParameterWithMCADModelName";
        public const string MComponentRecognitionType = "MCAD.MComponentRecognitionType";
        public const string EComponentModelNamingType = "MCAD.EComponentModelNamingType";
        public const string ComponentModelNamingCustomPropertyName = "MCAD.EComponentModelNamingCustomPropertyName";
    }
}
