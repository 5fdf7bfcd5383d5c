/*
 * Server activities view modes: DefaultMode, the zero value, or HistoryMode.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public enum ServerActivitiesViewMode
    {
        DefaultMode,      
        HistoryMode       
    }
}
