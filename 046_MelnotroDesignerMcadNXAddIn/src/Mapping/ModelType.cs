/*
 * Lists board, component, copper, flex and rigid part or assembly model kinds.
 */
namespace Melnotro.Designer.Mcad.NXAddIn.Mapping
{
    public enum ModelType
    {
        BoardAssembly,
        BoardPart,
        ComponentPart,
        CopperPart,
        FlexPart,
        RigidPart,
        RigidAssembly
    }
}
