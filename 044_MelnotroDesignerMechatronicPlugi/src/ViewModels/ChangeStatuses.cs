/*
 * Three change outcomes, declared in order OK, HasWarnings, then Invalid.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public enum ChangeStatuses
    {
        OK,
        HasWarnings,
        Invalid
    }
}
