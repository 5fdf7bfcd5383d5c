using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Util
{
    /// <summary>A view model that is handed the add-in's UI service after it is made (ProjectsBrowserViewModel).</summary>
    public interface IWithIUiService
    {
        IUiService IUiService { get; set; }
    }
}
