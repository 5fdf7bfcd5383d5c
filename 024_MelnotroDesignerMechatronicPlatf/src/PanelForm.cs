// The host panel form the collaboration panel lives in (024's AdUiService adds the collaboration control to it and
// hands it to its UiPanelView). Declared nowhere; written on 039's ServerPanelForm, as the host's other panels are.
using DXP;

namespace Melnotro.Designer.Mechatronic.Platform
{
    public class PanelForm : ServerPanelForm
    {
        public PanelForm()
        {
            Name = nameof(PanelForm);
            DoubleBuffered = true;
            MinimumSize = new System.Drawing.Size(150, 0);
        }
    }
}
