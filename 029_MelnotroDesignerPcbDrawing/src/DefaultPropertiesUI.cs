/*
 * Shows a nav bar with one Geometry group and passes the unit conversions provider, composition
 * service and document UI to its base in object-properties mode. Both constructors run Initialize,
 * which builds the designer layout and then hands the nav bar to SetAllNavBarGroupsToAutoHeight.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Geometry;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class DefaultPropertiesUI : PropertiesEditingUIBase
    {
        #region Constructors

        public DefaultPropertiesUI(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui)
            : base(unitsConversionsProvider, componentCompositionService, ui, PropertiesEditingUiMode.ObjectProperties)
        {
            Initialize();
        }

        public DefaultPropertiesUI()
        {
            Initialize();
        }

        private void Initialize()
        {
            InitializeComponent();

            SetAllNavBarGroupsToAutoHeight(navBarControl);
        }

        #endregion

        #region PropertiesUIBase

        /// <inheritdoc/>
        protected override void OnPropertyValuesChanged()
        {
        }

        #endregion
    }
}
