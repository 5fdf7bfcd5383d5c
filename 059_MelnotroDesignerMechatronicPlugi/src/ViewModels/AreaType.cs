/*
 * Area kinds; NotSet is first, so it is the default.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public enum AreaType
    {
        NotSet,
        Keepout,
        Comment
    }
}
