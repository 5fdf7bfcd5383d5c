/*
 * Extends IMemoryDownloader with wrappers that pass an embedded project, and for three of them a
 * Nexus device, straight through to the downloader's own members and return their results
 * unchanged. Setup, download and verify each report a bool. GetNewestFileDateTime takes only the
 * project and returns a double.
 */
namespace Embedded
{
    public static class IMemoryDownloaderHelper
    {
        /// <summary>
        /// No argument is checked or converted here, so a null project or device reaches the
        /// downloader as is.
        /// </summary>
        public static bool DownloadProgramMemory(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject, SCH.INexusDevice argNexusDevice)
        {
            var __tmp0 = argEmbeddedProject;
            var __tmp1 = argNexusDevice;

            var __wrappedRetVal = memorydownloaderIntf.DownloadProgramMemory(__tmp0, __tmp1);
            return __wrappedRetVal;
        }

        public static bool SetupProgramMemory(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject, SCH.INexusDevice argNexusDevice)
        {
            var __tmp0 = argEmbeddedProject;
            var __tmp1 = argNexusDevice;

            var __wrappedRetVal = memorydownloaderIntf.SetupProgramMemory(__tmp0, __tmp1);
            return __wrappedRetVal;
        }

        /// <summary>
        /// The double is passed back without interpretation.
        /// </summary>
        public static double GetNewestFileDateTime(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject)
        {
            var __tmp0 = argEmbeddedProject;

            var __wrappedRetVal = memorydownloaderIntf.GetNewestFileDateTime(__tmp0);
            return __wrappedRetVal;
        }

        public static bool VerifyProgramMemory(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject, SCH.INexusDevice argNexusDevice)
        {
            var __tmp0 = argEmbeddedProject;
            var __tmp1 = argNexusDevice;

            var __wrappedRetVal = memorydownloaderIntf.VerifyProgramMemory(__tmp0, __tmp1);
            return __wrappedRetVal;
        }
    }
}
