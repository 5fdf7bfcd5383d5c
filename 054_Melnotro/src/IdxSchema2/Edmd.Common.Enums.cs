namespace IdxSchema2 {
    using System.Xml.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDAssemblyComponentType {
        
        AssemblyGroupComponent,
        
        LaminateComponent,
        
        ThermalComponent,
        
        Physical,
        
        Padstack,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/geometry.d2")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/geometry.d2", IsNullable=false)]
    public enum EDMDBSplineCurveForm {
        
        PolylineForm,
        
        CircularArc,
        
        EllipticArc,
        
        ParabolicArc,
        
        HyperbolicArc,
        
        Unspecified,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/computational")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/computational", IsNullable=false)]
    public enum EDMDErrorCategory {
        
        Ok,
        
        NotAuthorized,
        
        NotAuthenticated,
        
        InvalidMessage,
        
        InvalidFormatXML,
        
        InvalidFormatConstraints,
        
        SystemError,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text", IsNullable=false)]
    public enum EDMDFontFamily {
        
        Serif,
        
        SansSerif,
        
        Cursive,
        
        Monospace,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text", IsNullable=false)]
    public enum EDMDFontWeight {
        
        Normal,
        
        Bold,
        
        Bolder,
        
        Lighter,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDFunctionalItemShapeType {
        
        dummy,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text", IsNullable=false)]
    public enum EDMDHorizontalAlignment {
        
        left,
        
        right,
        
        center,
        
        stretch,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/computational")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/computational", IsNullable=false)]
    public enum EDMDInformationType {
        
        Idenfication,
        
        Structure,
        
        Classification,
        
        Geometry,
        
        External,
        
        Ownership,
        
        All,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDInterStratumFeatureType {
        
        UnsupportedPassage,
        
        StratumFeatureTemplateComponent,
        
        CutoutEdgeSegment,
        
        PlatedCutoutEdgeSegment,
        
        Cutout,
        
        PlatedInterStratumFeature,
        
        PlatedPassage,
        
        PlatedCutout,
        
        Via,
        
        PhysicalConnectivityInterruptingCutout,
        
        PartiallyPlatedCutout,
        
        ComponentTerminationPassage,
        
        FilledVia,
        
        MechanicalComponent,
        
        CustomElectroMechanicalComponent,
        
        PlatedHole,
        
        UnplatedHole,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/grouping")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/grouping", IsNullable=false)]
    public enum EDMDItemConstraintType {
        
        relating,
        
        placement,
        
        rotation,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDItemType {
        
        single,
        
        assembly,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDKeepConstraintPurpose {
        
        Thermal,
        
        GenericClearance,
        
        Shock,
        
        Vibration,
        
        ElectromagneticCompatibility,
        
        ComponentPlacement,
        
        Route,
        
        Via,
        
        TestPoint,
        
        ValueLimit,
        
        Plane,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDLayerPositionType {
        
        Primary,
        
        Secondary,
        
        All,
        
        External,
        
        Internal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDLayerPurpose {
        
        SolderMask,
        
        SolderPaste,
        
        SilkScreen,
        
        GenericLayer,
        
        Glue,
        
        GlueMask,
        
        PasteMask,
        
        OtherSignal,
        
        LandsOnly,
        
        PowerOrGround,
        
        EmbeddedPassiveCapacitorDielectric,
        
        EmbeddedPassiveResistor,
        
        Dielectric,
        
        Conductive,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDNonFeatureItemShapePurpose {
        
        InfoText,
        
        InfoGeometry,
        
        AuxiliaryGeometry,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration", IsNullable=false)]
    public enum EDMDRoleOnItemCategory {
        
        Organisational,
        
        Mechanical,
        
        Electrical,
        
        Generic,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration", IsNullable=false)]
    public enum EDMDRoleOnItemFunction {
        
        ProjectManagement,
        
        Design,
        
        DigitalMockUp,
        
        Layout,
        
        Thermal,
        
        EMC,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration", IsNullable=false)]
    public enum EDMDRoleOnItemType {
        
        owner,
        
        listener,
        
        noowner,
        
        nolistener,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDShapeDescriptionType {
        
        ExternalGeometricModel,
        
        GeometricModel,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDShapeElementType {
        
        NonFeatureShapeElement,
        
        FeatureShapeElement,
        
        PartFeature,
        
        PartMountingFeature,
        
        ComponentTerminationPassageTemplateTerminal,
        
        ComponentTerminationPassageTemplateInterfaceTerminal,
        
        ComponentTerminationPassageTemplateJoinTerminal,
        
        PrintedPartCrossSectionTemplateTerminal,
        
        PrintedPartTemplateInterfaceTerminal,
        
        PrintedPartTemplateJoinTerminal,
        
        StructuredPrintedPartTemplateTerminal,
        
        PrintedPartTemplateTerminal,
        
        PartToolingFeature,
        
        FiducialPartFeature,
        
        ThermalFeature,
        
        TestPointPartFeature,
        
        ConnectionZone,
        
        ComponentTerminal,
        
        BareDieComponentTerminal,
        
        Land,
        
        Package,
        
        PackageTerminal,
        
        ViaTerminal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDSignalType {
        
        OtherSignal,
        
        LandsOnly,
        
        PowerOrGround,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDStratumSurfaceDesignation {
        
        AverageSurface,
        
        PrimarySurface,
        
        SecondarySurface,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDStratumTechnologyType {
        
        Design,
        
        Documentation,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDStratumType {
        
        DocumentationLayerStratum,
        
        DesignLayerStratum,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/foundation")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/foundation", IsNullable=false)]
    public enum EDMDSystemType {
        
        Manufacturer,
        
        PLM,
        
        ECAD,
        
        MCAD,
        
        Proxy,
        
        Library,
        
        CommonStandard,
        
        FactoryStandard,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text", IsNullable=false)]
    public enum EDMDTextDecoration {
        
        None,
        
        Underline,
        
        Overline,
        
        LineThrough,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/pdm", IsNullable=false)]
    public enum EDMDTransformationType {
        
        d2,
        
        d3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitAmperageFundamental {
        
        mA,
        
        A,
        
        kA,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitAngleFundamental {
        
        grad,
        
        degree,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitCapacitanceFundamental {
        
        pF,
        
        nF,
        
        mF,
        
        F,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitLengthFundamental {
        
        mm,
        
        @in,
        
        m,
        
        ft,
        
        mil,
        
        microinch,
        
        cm,
        
        micrometre,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitPowerFundamental {
        
        mW,
        
        W,
        
        kW,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitResistanceFundamental {
        
        mohm,
        
        ohm,
        
        kohm,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitSurfaceFundamental {
        
        mm2,
        
        in2,
        
        m2,
        
        ft2,
        
        mil2,
        
        microinch2,
        
        cm2,
        
        micrometre2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitVoltageFundamental {
        
        mV,
        
        V,
        
        kV,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitVolumeFundamental {
        
        mm3,
        
        in3,
        
        ft3,
        
        m3,
        
        mil3,
        
        microinch3,
        
        cm3,
        
        micrometre3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitWeightFundamental {
        
        mg,
        
        g,
        
        kg,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=false)]
    public enum EDMDUnitWorkFundamental {
        
        J,
        
        kJ,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text", IsNullable=false)]
    public enum EDMDVerticalAlignment {
        
        top,
        
        bottom,
        
        middle,
        
        stretch,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text")]
    [XmlRoot(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/text", IsNullable=false)]
    public enum EMDMFontStyle {
        
        Normal,
        
        Italic,
        
        Oblique,
    }
}
