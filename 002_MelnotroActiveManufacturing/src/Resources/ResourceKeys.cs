/*
 * Declares WPF resource keys owned by the ResourceKeys type, one per data template or icon, so
 * code and XAML can name the same resource. The template selectors look these keys up with
 * FindResource on their container element and choose among them by item type, column or value. A
 * ComponentResourceKey matches on owner type and id string together, so a XAML resource is found
 * only if its key names the same type and the same id.
 */
using System.Windows;

namespace Melnotro.ActiveManufacturing.Resources
{
	/// <summary>
	/// Static resource keys
	/// </summary>
	public static class ResourceKeys
	{
        // Logos
		public static readonly ComponentResourceKey DemoManufacturerLogoTemplate =
			new ComponentResourceKey(typeof (ResourceKeys), "DemoManufacturerLogoTemplate");
        /// <summary>
        /// Renaming an id string here breaks lookup unless the matching XAML key is renamed too;
        /// FindResource then throws.
        /// </summary>
        public static readonly ComponentResourceKey BravitroManufacturerLogoTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "BravitroManufacturerLogoTemplate");

		// EstimationGrid Columns
        public static readonly ComponentResourceKey EstimationGridHeaderParameterCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridHeaderParameterCellTemplate");
        /// <summary>
        /// EstimationGridHeaderColumnTemplateSelector picks one of these header keys for each
        /// EstimationGridColumns value.
        /// </summary>
        public static readonly ComponentResourceKey EstimationGridHeaderTimeCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridHeaderTimeCellTemplate");
        public static readonly ComponentResourceKey EstimationGridHeaderCostCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridHeaderCostCellTemplate");

        /// <summary>
        /// The footer keys mirror the header keys, and EstimationGridFooterColumnTemplateSelector
        /// picks them the same way.
        /// </summary>
        public static readonly ComponentResourceKey EstimationGridFooterParameterCellTemplate =
                    new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridFooterParameterCellTemplate");
        public static readonly ComponentResourceKey EstimationGridFooterTimeCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridFooterTimeCellTemplate");
        public static readonly ComponentResourceKey EstimationGridFooterCostCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridFooterCostCellTemplate");

        // EstimationGrid Cells
        public static readonly ComponentResourceKey EstimationGridGroupParameterCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridGroupParameterCellTemplate");
        /// <summary>
        /// Group keys serve items that are a CollectionViewGroup rather than an
        /// EstimationViewModel.
        /// </summary>
        public static readonly ComponentResourceKey EstimationGridGroupTimeCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridGroupTimeCellTemplate");
        public static readonly ComponentResourceKey EstimationGridGroupCostCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridGroupCostCellTemplate");
        public static readonly ComponentResourceKey EstimationGridParameterCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridParameterCellTemplate");
        /// <summary>
        /// The time and cost column selectors share the time and cost cell keys, each trying its
        /// own quantity first and the other one second.
        /// </summary>
        public static readonly ComponentResourceKey EstimationGridTimeCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridTimeCellTemplate");
        public static readonly ComponentResourceKey EstimationGridCostCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridCostCellTemplate");
        /// <summary>
        /// Fallback for an estimation that has neither Cost nor Time set, in both columns.
        /// </summary>
        public static readonly ComponentResourceKey EstimationGridValueCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "EstimationGridValueCellTemplate");

        // ImpactGrid
        public static readonly ComponentResourceKey ImpactGridGroupParameterCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "ImpactGridGroupParameterCellTemplate");
        /// <summary>
        /// Impact grid keys are chosen only by item type: ImpactViewModel gets the plain cell and
        /// CollectionViewGroup gets the group cell.
        /// </summary>
        public static readonly ComponentResourceKey ImpactGridGroupTimeCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "ImpactGridGroupTimeCellTemplate");
        public static readonly ComponentResourceKey ImpactGridGroupCostCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "ImpactGridGroupCostCellTemplate");
        public static readonly ComponentResourceKey ImpactGridParameterCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "ImpactGridParameterCellTemplate");
        public static readonly ComponentResourceKey ImpactGridTimeCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "ImpactGridTimeCellTemplate");
        public static readonly ComponentResourceKey ImpactGridCostCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "ImpactGridCostCellTemplate");


        // DfmViolationGrid
        public static readonly ComponentResourceKey DfmViolationTargetStringValueCellTemplate = 
            new ComponentResourceKey(typeof(ResourceKeys), "DfmViolationTargetStringValueCellTemplate");
        /// <summary>
        /// DFM cell keys split on whether the value is an IDimValue; any other value, null
        /// included, takes the string template.
        /// </summary>
        public static readonly ComponentResourceKey DfmViolationTargetDimValueCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "DfmViolationTargetDimValueCellTemplate");
        public static readonly ComponentResourceKey DfmViolationActualStringValueCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "DfmViolationActualStringValueCellTemplate");
        public static readonly ComponentResourceKey DfmViolationActualDimValueCellTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "DfmViolationActualDimValueCellTemplate");

        // Panels
        public static readonly ComponentResourceKey HeaderPanelTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "HeaderPanelTemplate");
        /// <summary>
        /// These panel keys are owned by ResourceKeys, unlike the panel keys that the panel
        /// template selectors declare on their own types.
        /// </summary>
        public static readonly ComponentResourceKey QuotePanelTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "QuotePanelTemplate");
        public static readonly ComponentResourceKey OptionsPanelTemplate =
            new ComponentResourceKey(typeof(ResourceKeys), "OptionsPanelTemplate");

        // Icons
        public static readonly ComponentResourceKey IconInfo =
            new ComponentResourceKey(typeof(ResourceKeys), "IconInfo");
	}
}
