/*
 * Contract for setting up the collaboration UI once, then showing it on demand.
 */
namespace Melnotro.Designer.Mechatronic.Platform
{
    public interface IAdUiService
    {
        void Initialize(object parentControl);

        void ShowCollaborationUi();
    }
}
