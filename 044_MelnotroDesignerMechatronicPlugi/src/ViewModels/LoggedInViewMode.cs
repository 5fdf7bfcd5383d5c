/*
 * Four modes for the logged-in view; NonPcb is the zero default.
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
