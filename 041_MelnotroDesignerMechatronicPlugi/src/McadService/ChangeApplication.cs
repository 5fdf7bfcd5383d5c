using System.CodeDom.Compiler;
using System.Diagnostics;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadService
{
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class ChangeApplication : object, INotifyPropertyChanged
    {
        private string guidField;

        private string createdByGuidField;

        private System.DateTime createdAtField;

        private string projectGuidField;

        private string collaborationGuidField;

        private string commentField;

        [XmlElementAttribute(Order = 0)]
        public string Guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string CreatedByGuid
        {
            get
            {
                return this.createdByGuidField;
            }
            set
            {
                this.createdByGuidField = value;
                this.RaisePropertyChanged("CreatedByGuid");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public System.DateTime CreatedAt
        {
            get
            {
                return this.createdAtField;
            }
            set
            {
                this.createdAtField = value;
                this.RaisePropertyChanged("CreatedAt");
            }
        }

        [XmlElementAttribute(Order = 3)]
        public string ProjectGuid
        {
            get
            {
                return this.projectGuidField;
            }
            set
            {
                this.projectGuidField = value;
                this.RaisePropertyChanged("ProjectGuid");
            }
        }

        [XmlElementAttribute(Order = 4)]
        public string CollaborationGuid
        {
            get
            {
                return this.collaborationGuidField;
            }
            set
            {
                this.collaborationGuidField = value;
                this.RaisePropertyChanged("CollaborationGuid");
            }
        }

        [XmlElementAttribute(Order = 5)]
        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class ChangesApplicationResponseBody : object, INotifyPropertyChanged
    {
        private ChangeApplication[] changeApplicationsField;

        [XmlArrayAttribute(Order = 0)]
        public ChangeApplication[] ChangeApplications
        {
            get
            {
                return this.changeApplicationsField;
            }
            set
            {
                this.changeApplicationsField = value;
                this.RaisePropertyChanged("ChangeApplications");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class ChangesApplicationRequestBody : object, INotifyPropertyChanged
    {
        private string sessionIDField;

        private string projectIDField;

        private string collaborationGuidField;

        [XmlElementAttribute(Order = 0)]
        public string SessionID
        {
            get
            {
                return this.sessionIDField;
            }
            set
            {
                this.sessionIDField = value;
                this.RaisePropertyChanged("SessionID");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string ProjectID
        {
            get
            {
                return this.projectIDField;
            }
            set
            {
                this.projectIDField = value;
                this.RaisePropertyChanged("ProjectID");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string CollaborationGuid
        {
            get
            {
                return this.collaborationGuidField;
            }
            set
            {
                this.collaborationGuidField = value;
                this.RaisePropertyChanged("CollaborationGuid");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
