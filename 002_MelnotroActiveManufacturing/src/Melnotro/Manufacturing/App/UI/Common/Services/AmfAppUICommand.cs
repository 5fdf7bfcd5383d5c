/*
 * Settable holder that pairs a command with its display name, icon name and filled flag.
 */
using System.Windows.Input;

namespace Melnotro.Manufacturing.App.UI.Common.Services
{
	public class AmfAppUICommand
	{
		public ICommand Command { get; set; }
		public string DisplayName { get; set; }
		public string IconName { get; set; }
        public bool IsFilled { get; set; } 
	}
}
