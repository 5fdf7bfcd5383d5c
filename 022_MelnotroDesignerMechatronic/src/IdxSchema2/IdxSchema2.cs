namespace IdxSchema2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=true)]
    public class EDMDUnitAngle : EDMDUnit {
        
        private System.Nullable<EDMDUnitAngleFundamental> fundamentalField;
        
        private bool fundamentalFieldSpecified;
        
        private System.Nullable<double> dependendScaleFactorField;
        
        private bool dependendScaleFactorFieldSpecified;
        
        private string dependsOnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<EDMDUnitAngleFundamental> Fundamental {
            get {
                return this.fundamentalField;
            }
            set {
                this.fundamentalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FundamentalSpecified {
            get {
                return this.fundamentalFieldSpecified;
            }
            set {
                this.fundamentalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> DependendScaleFactor {
            get {
                return this.dependendScaleFactorField;
            }
            set {
                this.dependendScaleFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependendScaleFactorSpecified {
            get {
                return this.dependendScaleFactorFieldSpecified;
            }
            set {
                this.dependendScaleFactorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", IsNullable=true)]
        public string DependsOn {
            get {
                return this.dependsOnField;
            }
            set {
                this.dependsOnField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=true)]
    public class EDMDUnitAmperage : EDMDUnit {
        
        private System.Nullable<EDMDUnitAmperageFundamental> fundamentalField;
        
        private bool fundamentalFieldSpecified;
        
        private System.Nullable<double> dependendScaleFactorField;
        
        private bool dependendScaleFactorFieldSpecified;
        
        private string dependsOnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<EDMDUnitAmperageFundamental> Fundamental {
            get {
                return this.fundamentalField;
            }
            set {
                this.fundamentalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FundamentalSpecified {
            get {
                return this.fundamentalFieldSpecified;
            }
            set {
                this.fundamentalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> DependendScaleFactor {
            get {
                return this.dependendScaleFactorField;
            }
            set {
                this.dependendScaleFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependendScaleFactorSpecified {
            get {
                return this.dependendScaleFactorFieldSpecified;
            }
            set {
                this.dependendScaleFactorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", IsNullable=true)]
        public string DependsOn {
            get {
                return this.dependsOnField;
            }
            set {
                this.dependsOnField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/property", IsNullable=true)]
    public class EDMDUnitSurface : EDMDUnit {
        
        private System.Nullable<EDMDUnitSurfaceFundamental> fundamentalField;
        
        private bool fundamentalFieldSpecified;
        
        private System.Nullable<double> dependendScaleFactorField;
        
        private bool dependendScaleFactorFieldSpecified;
        
        private string dependsOnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<EDMDUnitSurfaceFundamental> Fundamental {
            get {
                return this.fundamentalField;
            }
            set {
                this.fundamentalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FundamentalSpecified {
            get {
                return this.fundamentalFieldSpecified;
            }
            set {
                this.fundamentalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> DependendScaleFactor {
            get {
                return this.dependendScaleFactorField;
            }
            set {
                this.dependendScaleFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependendScaleFactorSpecified {
            get {
                return this.dependendScaleFactorFieldSpecified;
            }
            set {
                this.dependendScaleFactorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", IsNullable=true)]
        public string DependsOn {
            get {
                return this.dependsOnField;
            }
            set {
                this.dependsOnField = value;
            }
        }
    }
}
