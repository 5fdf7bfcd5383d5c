namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using Melnotro.ActiveManufacturing.Components;
    using DXP;

    /// <summary>
    /// Represents the implementation of a panel view.
    /// </summary>
    internal class AmfServerPanelView : ServerPanelView
    {
        /// <summary>
        /// Caption shown for the quote panel registered under QuotePanelName.
        /// </summary>
        public const string Caption = "Active Manufacturing";

        /// <summary>
        /// Initializes a new instance of the <see cref="AmfServerPanelView"/> class.
        /// </summary>
        public AmfServerPanelView(AmfServerPanelForm argFrm) : base(argFrm, AmfAppUIComponent.QuotePanelName, Caption)
        {
        }

        /// <summary>
        /// Gets the form hosting the panel.
        /// </summary>
        public new AmfServerPanelForm Form => (AmfServerPanelForm)base.Frm;        
    }
}
