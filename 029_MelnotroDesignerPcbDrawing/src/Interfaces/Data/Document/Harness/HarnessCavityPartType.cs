/*
 * Kinds of part that can fill a harness cavity; Crimp is zero.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public enum HarnessCavityPartType
{
    Crimp,
    Seal,
    Plug,
    Other
}
