/*
 * Holds side panel visibility as an observable object and stores each assignment through the base
 * class Set helper.
 */
using Melnotro.Infrastructure.Data;

namespace Melnotro.ActiveManufacturing.Settings
{
    public class AmfPanelSettings : ObservableObject
    {
        private bool isSidePanelVisible;
        public bool IsSidePanelVisible
        {
            get { return isSidePanelVisible; }
            set { Set(ref isSidePanelVisible, value); }
        }
    }
}
