/*
 * A base class for property-panel controls that bind to one model object, the one set through
 * NotifyObject. It forwards the model's PropertyChanged events and the document's
 * DocumentOptionsChanged events to virtual hooks that derived controls override. Those hooks stay
 * silent until IsValid holds, which needs a units provider, a model object and a CommandsService
 * all at once. Only the NotifyObject setter starts the first full refresh, so callers should set
 * the other two first and NotifyObject last.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard
{
    using System;
    using System.ComponentModel;
    using Implementation.Extensions;

    public partial class StandardBaseControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backs FreezeEvents and IsEventsFreezing.
        /// </summary>
        private readonly Counter counter = new Counter();
        private Contracts.IMeasurementUnitConversionsProvider unitsConversionsProvider;
        private INotifyPropertyChanged notifyObject;
        private Contracts.DrawingDocument document;

        protected StandardBaseControl()
        {
            this.InitializeComponent();
        }

        internal Contracts.ICommandsService CommandsService { get; set; }

        public Contracts.DrawingDocument Document
        {
            get
            {
                return this.document;
            }

            set
            {
                // Assigning the same document again returns early, so the event is not subscribed
                // twice and OnDocumentChanged does not run.
                if (this.document == value)
                {
                    return;
                }

                // The old document is unhooked before the swap, so it no longer calls back into
                // this control.
                if (this.document != null)
                {
                    this.document.DocumentOptionsChanged -= this.DocumentOptionsChanged;
                }

                this.document = value;

                if (this.document != null)
                {
                    this.document.DocumentOptionsChanged += this.DocumentOptionsChanged;
                }

                this.OnDocumentChanged();
            }
        }

        public INotifyPropertyChanged NotifyObject
        {
            get 
            {
                return this.notifyObject; 
            }

            set 
            {
                // Unlike Document, this setter has no equality check. Assigning the same object
                // unhooks it, hooks it again and refreshes the control a second time.
                if (this.notifyObject != null)
                {
                    this.notifyObject.PropertyChanged -= this.NotifyObjectPropertyChanged;
                }

                this.notifyObject = value;

                if (this.notifyObject != null)
                {
                    this.notifyObject.PropertyChanged += this.NotifyObjectPropertyChanged;
                }

                this.OnNotifyObjectChanged();

                // A null property name asks for a refresh of every field, and it is sent only once
                // the provider and commands service are also present.
                if (this.IsValid)
                {
                    this.OnPropertyChanged(this.notifyObject, null);
                }
            }
        }

        public Contracts.IMeasurementUnitConversionsProvider UnitsConversionsProvider 
        {
            get 
            {
                return this.unitsConversionsProvider; 
            }

            set 
            {
                if (this.unitsConversionsProvider == value)
                {
                    return;
                }

                this.unitsConversionsProvider = value;

                this.OnUnitConversionProviderChanged();
            }
        }

        public bool IsEventsFreezing
        {
            get
            {
                return this.counter.IsCounting;
            }
        }

        /// <summary>
        /// Callers wrap work in a using block, and IsEventsFreezing reports whether the counter is
        /// currently counting.
        /// </summary>
        public IDisposable FreezeEvents()
        {
            return new CounterLogic(this.counter);
        }

        private void NotifyObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Change events from the model are dropped while any of the three dependencies is
            // missing.
            if (!this.IsValid)
            {
                return;
            }

            this.OnPropertyChanged((INotifyPropertyChanged)sender, e.PropertyName);
        }

        public bool IsValid
        {
            get
            {
                return this.UnitsConversionsProvider != null && 
                       this.NotifyObject != null &&
                       this.CommandsService != null;
            }
        }

        protected virtual void OnDocumentChanged()
        {
        }

        protected virtual void DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        protected virtual void OnNotifyObjectChanged()
        {
        }

        public virtual void OnUnitConversionProviderChanged()
        {
        }

        public virtual void OnPropertyChanged(INotifyPropertyChanged sender, string propertyName)
        {
        }
    }
}
