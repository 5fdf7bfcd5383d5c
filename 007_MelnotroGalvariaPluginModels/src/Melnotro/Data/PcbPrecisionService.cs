// Display precision holder of the Galvaria panel (Melnotro.Data.Dimensional.Internal.PcbPrecisionService, in
// an assembly no part holds; 011 has no Internal namespace). The module creates one and hands it to the
// main view model; nothing reads anything from it, so it holds nothing.
namespace Melnotro.Data.Dimensional.Internal
{
    public class PcbPrecisionService
    {
    }
}
