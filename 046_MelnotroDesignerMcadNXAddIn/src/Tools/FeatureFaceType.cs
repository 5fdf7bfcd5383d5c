/*
 * Tells a feature's top face (0) from its bottom face (1).
 */
namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    public enum FeatureFaceType
    {
        Top = 0, Bottom
    }
}
