/*
 * Runs TOC generation from a root node, which is passed to the underlying call as object.
 */
namespace EDP;

public static class ITOCGeneratorHelper
{
    public static void GenerateTOC(this ITOCGenerator tocgeneratorIntf, ITOCNode argRoot)
    {
        object i = argRoot;
        tocgeneratorIntf.GenerateTOC(i);
    }
}
