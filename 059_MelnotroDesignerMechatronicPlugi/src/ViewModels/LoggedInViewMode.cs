/*
 * Exclusive view modes for the logged-in state; NonPcb is the default.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public enum LoggedInViewMode
    {
        NonPcb,
        ServerActivities,
        NoLicenseNX,
        NonPcbMba
    }
}
