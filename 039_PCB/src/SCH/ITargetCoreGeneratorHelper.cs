/*
 * Passes an ITextFile and an ITargetCore, both upcast to object, to an ITargetCoreGenerator's
 * WriteNetlistBody in that order; the call returns nothing and the wrapper adds no checks.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class ITargetCoreGeneratorHelper
    {
        public static void WriteNetlistBody(this ITargetCoreGenerator targetcoregeneratorIntf, ITextFile argTextFile, ITargetCore argTargetCore)
        {
            object _argTextFile = (object)argTextFile;
            object _argTargetCore = (object)argTargetCore;
            targetcoregeneratorIntf.WriteNetlistBody(_argTextFile, _argTargetCore);
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
