/*
 * Kinds of collaboration object; Undefined is the default zero value.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.Enums
{
    public enum CollaborationComponentType
    {
        Undefined,
        Board,
        Component,
        Free3DBody,
        Layer
    };
}
