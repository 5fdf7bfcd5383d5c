using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties
{
    /// <summary>
    /// A WinForms page over a properties view model: the items it is given go to the view model, and
    /// each change of the view model's values (PropertyValuesChanged, "Items" when the items changed)
    /// reaches OnViewModelPropertyValuesChanged, where the page copies the values into its controls
    /// (initializingControls is set meanwhile, so the controls' handlers do not write them back).
    /// As the defaults editor of a kind of item it edits DefaultPrimitive.
    /// </summary>
    public class PropertiesUIBase : PropertiesEditingUIBase, IPrimitiveDefaultsEditingUI
    {
        protected bool initializingControls;

        public PropertiesUIBase()
        {
        }

        public PropertiesUIBase(IComponentCompositionService componentCompositionService, IPropertiesViewModel viewModel)
            : base(viewModel.UnitConversionsProvider, componentCompositionService, viewModel.Ui, viewModel.UiMode)
        {
            ComponentCompositionService = componentCompositionService;
            ViewModelProperties = viewModel;
            viewModel.PropertyValuesChanged += OnViewModelPropertyValuesChanged;
        }

        protected IComponentCompositionService ComponentCompositionService { get; }

        protected IPropertiesViewModel ViewModelProperties { get; }

        protected override void OnItemsChanging()
        {
        }

        protected override void OnItemsChanged()
        {
            if (ViewModelProperties == null)
            {
                return;
            }

            ViewModelProperties.Items = Items;
            OnViewModelPropertyValuesChanged(ViewModelProperties, new PropertyChangedEventArgs(nameof(Items)));
        }

        /// <summary>
        /// The view model's values changed (or, for "Items", its items); the page shows them.
        /// </summary>
        protected virtual void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public override void ReceiveDxpNotification(DXP.INotification notification)
        {
            ViewModelProperties?.ReceiveDxpNotification(notification);
        }

        #region IPrimitiveDefaultsEditingUI Members

        public UserControl EditorControl => this;

        public DrawingDocumentItem DefaultPrimitive
        {
            get => Items?.FirstOrDefault();
            set => Items = value == null ? null : new List<DrawingDocumentItem> { value };
        }

        public virtual void UiInitialized()
        {
        }

        #endregion
    }
}
