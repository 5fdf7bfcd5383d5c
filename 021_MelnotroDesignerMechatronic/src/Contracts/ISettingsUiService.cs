using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Exposes methods to interact with the settings manager UI.
    /// </summary>
    public interface ISettingsUiService : IApplicationSpecific
    {
        /// <summary>Raised when the user applied changed settings; true when the pulled changes must be detected again.</summary>
        event System.EventHandler<bool> SettingsApplied;

        /// <summary>Shows the settings ui; true when the user accepted changed settings.</summary>
        bool ShowSettingsUi();
    }
}
