/*
 * Metadata for a snap provider holding an IsDominant flag that is fixed at construction.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public class SnapProviderMetadata
    {
        public SnapProviderMetadata(bool isDominant)
        {
            IsDominant = isDominant;
        }

        public bool IsDominant { get; private set; }
    }
}
