using System;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.UI2.Controls
{
    /// <summary>
    /// Base of the panels the collaboration panel stacks in its top flow panel (post, notification, last revision):
    /// each spans the width of the flow panel it is given and follows its resizing.
    /// </summary>
    public class BaseFlowItemControl : UserControl
    {
        /// <summary>Designer use only.</summary>
        public BaseFlowItemControl()
        {
        }

        public BaseFlowItemControl(Panel argParent)
        {
            ParentPanel = argParent;
            if (ParentPanel != null)
                ParentPanel.Resize += (sender, e) => UpdateControls();
        }

        /// <summary>The flow panel the item is stacked in.</summary>
        protected Panel ParentPanel { get; }

        /// <summary>Lays the item out again; by default it takes the flow panel's width.</summary>
        protected virtual void UpdateControls()
        {
            InternalResize();
        }

        /// <summary>Takes the flow panel's inner width, less the item's margins.</summary>
        protected void InternalResize()
        {
            if (ParentPanel == null)
                return;
            Width = Math.Max(0, ParentPanel.ClientSize.Width - ParentPanel.Padding.Horizontal - Margin.Horizontal);
        }
    }
}
