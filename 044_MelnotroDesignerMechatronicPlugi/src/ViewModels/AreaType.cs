/*
 * Area kinds; NotSet is the zero default, ahead of Keepout and Comment.
 */
using Melnotro.Designer.Mechatronic.Core.Server;
using Melnotro.Designer.Mechatronic.Plugin.Server;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public enum AreaType
    {
        NotSet,
        Keepout,
        Comment
    }
}
