namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines information about an output file as stored on disk.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SCMP_OutputFileInfo
    {
        /// <summary>Output file type.</summary>
        public TCMP_OutputFileFormat FileFormat;

        /// <summary> Path to output file.</summary>
        public string FilePath;
    }
}
