/*
 * Fills a dialog's wire list from the given wires, preselecting the first one, and formats the
 * message text with the designator. SelectedWire later reads back whichever wire is flagged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.Controls.Wpf.Properties;

namespace Melnotro.Controls.Wpf.Dialogs
{
    public class ChooseBaseWireDialogViewModel : ViewModelBase
    {
        public ObservableCollection<HarnessPartialWireInfo> Wires { get; } = new ObservableCollection<HarnessPartialWireInfo>();

        public ChooseBaseWireDialogViewModel(string? designator, IEnumerable<HarnessPartialWireInfo> wires)
        {
            bool firstWire = false;
            foreach (HarnessPartialWireInfo wire in wires)
            {
                if (!firstWire)
                {
                    wire.IsSelected = true;
                    firstWire = true;
                }
                Wires.Add(wire);
            }

            MessageText = string.Format(Properties.Resources.SynchronizeWiresDialogMessageText, designator);
        }
        public string MessageText { get; }

        /// <summary>
        /// The first wire whose IsSelected flag is set, or null if the input was empty or every
        /// flag was cleared.
        /// </summary>
        public HarnessPartialWireInfo? SelectedWire => Wires.FirstOrDefault(w => w.IsSelected);
    }
}
