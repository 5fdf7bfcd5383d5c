/*
 * Change statuses ranging from OK through warnings to invalid.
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
