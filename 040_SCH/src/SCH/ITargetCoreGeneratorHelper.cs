/*
 * Writes a netlist body by passing the text file and the target core to the generator, both typed
 * as object and in that order.
 */
using SCH;

namespace SCH
{
public static class ITargetCoreGeneratorHelper
{
    public static void WriteNetlistBody(this ITargetCoreGenerator targetcoregeneratorIntf, ITextFile argTextFile, ITargetCore argTargetCore)
    {
        object i = argTextFile;
        object j = argTargetCore;
        targetcoregeneratorIntf.WriteNetlistBody(i, j);
    }


}
}
