/*
 * Fifteen options object kinds take implicit values 0 to 14, starting with eAbstractOptions at
 * zero; order fixes each value, so insertion shifts all later ones.
 */
namespace PCB
{
	public enum TOptionsObjectId
	{
		 eAbstractOptions,
		 eOutputOptions,
		 ePrinterOptions,
		 eGerberOptions,
		 eAdvancedPlacerOptions,
		 eDesignRuleCheckerOptions,
		 eSpecctraRouterOptions,
		 eAdvancedRouterOptions,
		 eEngineeringChangeOrderOptions,
		 eInteractiveRoutingOptions,
		 eSystemOptions,
		 ePinSwapOptions,
		 eEdgeLayoutOptions,
		 eSplitpPlaneDRCOptions,
		 eTestpointOptions
	}
}
