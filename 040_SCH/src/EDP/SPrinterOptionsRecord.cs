using System;



namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines the settings for printer's document.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SPrinterOptionsRecord
    {
        /// <summary>Number of copies to output.</summary>
        public int Copies;

        /// <summary>Specify whether and in what way duplex (double-sided) print should be used, as defined by TPrinterOptionsRecord.Duplex.</summary>
        public int Duplex;

        /// <summary>
        /// TrueType handling kept as a raw int, like Duplex and Collate, rather than as an enum.
        /// </summary>
        public int TrueTypeOptions;

        /// <summary>Specify whether to print multi-copy jobs as complete individual job copies.</summary>
        public int Collate;

        /// <summary>Print range type which needs to be printed as set by TPrintRange.</summary>
        public TPrintRange PrintRange;

        /// <summary>Specify the page range to print, when PrintRange is set to prPageRange.</summary>
        public int PrintRangeFirst;

        /// <summary>
        /// Last page of the range, used with PrintRangeFirst when PrintRange is prPageRange. For
        /// example, First 2 and Last 5 cover pages 2 to 5, which is four pages. MaxPage gives the
        /// maximum number of output pages.
        /// </summary>
        public int PrintRangeLast;

        /// <summary>Type of printer as set by TPrintJobKind</summary>
        public TPrintJobKind PrintJobKind;

        /// <summary>What is being set to print like a documents, single sheets or native sheets as set by TPrintWhat.</summary>
        public TPrintWhat PrintWhat;

        /// <summary>Maximum number of output pages.</summary>
        public int MaxPage;

        /// <summary>Specify if printer allow showing PageRange section of the print dialog.</summary>
        public bool AllowPrintRange;

        /// <summary>Specify if printer allow showing PageCurrent element of the print dialog..</summary>
        public bool AllowPrintCurrent;
    }
}
