/*
 * Server activities view modes; DefaultMode is zero, the default value.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public enum ServerActivitiesViewMode
    {
        DefaultMode,
        HistoryMode
    }
}
