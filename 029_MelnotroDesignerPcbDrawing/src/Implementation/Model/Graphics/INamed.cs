/*
 * A read-only pair of strings, Name and Description.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface INamed
    {
        string Name { get; }
    
        string Description { get; }
    }
}
