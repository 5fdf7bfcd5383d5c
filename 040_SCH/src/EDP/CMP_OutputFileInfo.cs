/*
 * Holds an output file's format and path in one SCMP_OutputFileInfo value and exposes it three
 * ways: as read/write properties, as the whole Data value, and through the ICMP_OutputFileInfo
 * getters. It can be built empty, from the raw value, or by reading each field from another
 * ICMP_OutputFileInfo through its getters.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class CMP_OutputFileInfo : ICMP_OutputFileInfo
    {
        public CMP_OutputFileInfo() { }

        public CMP_OutputFileInfo(SCMP_OutputFileInfo argVal)
        {
            data = argVal;
        }

        public CMP_OutputFileInfo(ICMP_OutputFileInfo argVal)
        {
            // A null source leaves both fields at their defaults instead of throwing.
            if(argVal == null) return;
            data.FileFormat = argVal.GetFileFormat();
            data.FilePath = argVal.GetFilePath();
        }

        private SCMP_OutputFileInfo data;

        public SCMP_OutputFileInfo Data {
            get => data;
            set => data = value;
        }
        public TCMP_OutputFileFormat FileFormat {
            get => data.FileFormat;
            set => data.FileFormat = value;
        }
        public string FilePath {
            get => data.FilePath;
            set => data.FilePath = value;
        }

        public TCMP_OutputFileFormat GetFileFormat() { return data.FileFormat; }
        public string GetFilePath() { return data.FilePath; }
    }
}
