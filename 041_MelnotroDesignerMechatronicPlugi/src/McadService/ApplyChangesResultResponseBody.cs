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
    public class GetRevisionsCountRequestBody : object, INotifyPropertyChanged
    {
        private string sessionIDField;

        private string projectIDField;

        private string domainField;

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
        public string Domain
        {
            get
            {
                return this.domainField;
            }
            set
            {
                this.domainField = value;
                this.RaisePropertyChanged("Domain");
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
    public class ApplyChangesResultResponseBody : object, INotifyPropertyChanged
    {
        private ChangeItemState[] changeItemsField;

        [XmlArrayAttribute(Order = 0)]
        public ChangeItemState[] ChangeItems
        {
            get
            {
                return this.changeItemsField;
            }
            set
            {
                this.changeItemsField = value;
                this.RaisePropertyChanged("ChangeItems");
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
    public class ChangeItemState : object, INotifyPropertyChanged
    {
        private string guidField;

        private string objectIdField;

        private string changeTypeField;

        private string stateField;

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
        public string ObjectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
                this.RaisePropertyChanged("ObjectId");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string ChangeType
        {
            get
            {
                return this.changeTypeField;
            }
            set
            {
                this.changeTypeField = value;
                this.RaisePropertyChanged("ChangeType");
            }
        }

        [XmlElementAttribute(Order = 3)]
        public string State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        [XmlElementAttribute(Order = 4)]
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
    public class ApplyChangesResultRequestBody : object, INotifyPropertyChanged
    {
        private string sessionIDField;

        private string projectIDField;

        private string collaborationGuidField;

        private string changesAppllicationGuidField;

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

        [XmlElementAttribute(Order = 3)]
        public string ChangesAppllicationGuid
        {
            get
            {
                return this.changesAppllicationGuidField;
            }
            set
            {
                this.changesAppllicationGuidField = value;
                this.RaisePropertyChanged("ChangesAppllicationGuid");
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
