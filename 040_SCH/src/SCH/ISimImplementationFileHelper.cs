/*
 * Returns the result of the file's Replicate call typed as ISimImplementationFile, or null for
 * another type.
 */
using DXP;

namespace SCH
{
    public static class ISimImplementationFileHelper
    {
        public static ISimImplementationFile Replicate(this ISimImplementationFile simimplementationfileIntf)
        {
            return simimplementationfileIntf.Internal_Replicate() as ISimImplementationFile;
        }

    }
}
