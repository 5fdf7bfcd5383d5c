namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ApplyChangesResponseResponseBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string changeApplicationGuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ChangeApplicationGuid {
            get {
                return this.changeApplicationGuidField;
            }
            set {
                this.changeApplicationGuidField = value;
                this.RaisePropertyChanged("ChangeApplicationGuid");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ApplyChangesRequestBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sessionIDField;
        
        private string projectIDField;
        
        private string collaborationGuidField;
        
        private string commentField;
        
        private Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangeItemState[] changeItemsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
                this.RaisePropertyChanged("SessionID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
                this.RaisePropertyChanged("ProjectID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CollaborationGuid {
            get {
                return this.collaborationGuidField;
            }
            set {
                this.collaborationGuidField = value;
                this.RaisePropertyChanged("CollaborationGuid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangeItemState[] ChangeItems {
            get {
                return this.changeItemsField;
            }
            set {
                this.changeItemsField = value;
                this.RaisePropertyChanged("ChangeItems");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GetRevisionsResponseBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Melnotro.Designer.Mechatronic.Plugin.Server.McadService.MCADCSRequest[] getRevisionsResultField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.MCADCSRequest[] GetRevisionsResult {
            get {
                return this.getRevisionsResultField;
            }
            set {
                this.getRevisionsResultField = value;
                this.RaisePropertyChanged("GetRevisionsResult");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MCADCSRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string projectIDField;
        
        private string domainField;
        
        private string parentRequestIDField;
        
        private string createdByField;
        
        private System.DateTime createdAtField;
        
        private string commentField;
        
        private bool compressedField;
        
        private string dataURLField;
        
        public MCADCSRequest() {
            this.compressedField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
                this.RaisePropertyChanged("ProjectID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
                this.RaisePropertyChanged("Domain");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ParentRequestID {
            get {
                return this.parentRequestIDField;
            }
            set {
                this.parentRequestIDField = value;
                this.RaisePropertyChanged("ParentRequestID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime CreatedAt {
            get {
                return this.createdAtField;
            }
            set {
                this.createdAtField = value;
                this.RaisePropertyChanged("CreatedAt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Compressed {
            get {
                return this.compressedField;
            }
            set {
                this.compressedField = value;
                this.RaisePropertyChanged("Compressed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DataURL {
            get {
                return this.dataURLField;
            }
            set {
                this.dataURLField = value;
                this.RaisePropertyChanged("DataURL");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GetRevisionsRequestBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sessionIDField;
        
        private string projectIDField;
        
        private string domainField;
        
        private int offsetField;
        
        private int countField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
                this.RaisePropertyChanged("SessionID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
                this.RaisePropertyChanged("ProjectID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
                this.RaisePropertyChanged("Domain");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
                this.RaisePropertyChanged("Offset");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.RaisePropertyChanged("Count");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PullResponseBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Melnotro.Designer.Mechatronic.Plugin.Server.McadService.MCADCSRequest[] pullResultField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.MCADCSRequest[] PullResult {
            get {
                return this.pullResultField;
            }
            set {
                this.pullResultField = value;
                this.RaisePropertyChanged("PullResult");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PullRequestBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sessionIDField;
        
        private string projectIDField;
        
        private string domainField;
        
        private bool onlyLastField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
                this.RaisePropertyChanged("SessionID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
                this.RaisePropertyChanged("ProjectID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
                this.RaisePropertyChanged("Domain");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool OnlyLast {
            get {
                return this.onlyLastField;
            }
            set {
                this.onlyLastField = value;
                this.RaisePropertyChanged("OnlyLast");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GetRevisionsCountResponseBody : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int getRevisionsCountResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int GetRevisionsCountResult {
            get {
                return this.getRevisionsCountResultField;
            }
            set {
                this.getRevisionsCountResultField = value;
                this.RaisePropertyChanged("GetRevisionsCountResult");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
