/*
 * Collects print settings in one SPrintParams value: page size and margins, print ratios and page
 * counts, a printer device-context handle, colour, fitting and centring flags, and signal and time
 * range choices. Each field is exposed as a property and through an IPrintParams getter, and the
 * copy constructor fills every field by calling those getters on another IPrintParams. The printer
 * handle is the only field whose type changes at the interface: it is stored as nuint but passes
 * through the interface as object, and UIntPtrHelper converts it in both directions.
 */
using EDP;
using SCH;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class PrintParams : IPrintParams
    {
        public PrintParams() { }

        public PrintParams(SPrintParams argVal)
        {
            data = argVal;
        }

        public PrintParams(IPrintParams argVal)
        {
            // A null source leaves data at its default value.
            if(argVal == null) return;
            data.PageWidth = argVal.GetPageWidth();
            data.PageHeight = argVal.GetPageHeight();
            data.HorizontalMargin = argVal.GetHorizontalMargin();
            data.VerticalMargin = argVal.GetVerticalMargin();
            data.PrintRatioX = argVal.GetPrintRatioX();
            data.PrintRatioY = argVal.GetPrintRatioY();
            data.PrintPageX = argVal.GetPrintPageX();
            data.PrintPageY = argVal.GetPrintPageY();
            // The handle arrives as object and UIntPtrHelper.FromObject converts it to the
            // process's pointer width. A negative int such as -1 keeps its bit pattern and becomes
            // 0xFFFFFFFF in a 32-bit process instead of overflowing.
            data.PrinterDC = UIntPtrHelper.FromObject(argVal.GetPrinterDC());
            data.UseColor = argVal.GetUseColor();
            data.FitToPage = argVal.GetFitToPage();
            data.CenterHorizontal = argVal.GetCenterHorizontal();
            data.CenterVertical = argVal.GetCenterVertical();
            data.SignalRange = argVal.GetSignalRange();
            data.TimeRange = argVal.GetTimeRange();
            data.TimeScale = argVal.GetTimeScale();
            data.TimeRangeStart = argVal.GetTimeRangeStart();
            data.TimeRangeEnd = argVal.GetTimeRangeEnd();
            data.PagesWide = argVal.GetPagesWide();
        }

        /// <summary>
        /// Backing value shared by Data, the properties and the getters, so a change made through
        /// any one of them is seen by the others.
        /// </summary>
        private SPrintParams data;

        public SPrintParams Data {
            get => data;
            set => data = value;
        }
        public int PageWidth {
            get => data.PageWidth;
            set => data.PageWidth = value;
        }
        public int PageHeight {
            get => data.PageHeight;
            set => data.PageHeight = value;
        }
        public int HorizontalMargin {
            get => data.HorizontalMargin;
            set => data.HorizontalMargin = value;
        }
        public int VerticalMargin {
            get => data.VerticalMargin;
            set => data.VerticalMargin = value;
        }
        public double PrintRatioX {
            get => data.PrintRatioX;
            set => data.PrintRatioX = value;
        }
        public double PrintRatioY {
            get => data.PrintRatioY;
            set => data.PrintRatioY = value;
        }
        public int PrintPageX {
            get => data.PrintPageX;
            set => data.PrintPageX = value;
        }
        public int PrintPageY {
            get => data.PrintPageY;
            set => data.PrintPageY = value;
        }
        /// <summary>
        /// Holds the handle as a pointer-sized unsigned integer; this property neither checks nor
        /// converts it, unlike the interface getter and the copy constructor.
        /// </summary>
        public nuint PrinterDC {
            get => data.PrinterDC;
            set => data.PrinterDC = value;
        }
        public bool UseColor {
            get => data.UseColor;
            set => data.UseColor = value;
        }
        public bool FitToPage {
            get => data.FitToPage;
            set => data.FitToPage = value;
        }
        public bool CenterHorizontal {
            get => data.CenterHorizontal;
            set => data.CenterHorizontal = value;
        }
        public bool CenterVertical {
            get => data.CenterVertical;
            set => data.CenterVertical = value;
        }
        public TSignalRange SignalRange {
            get => data.SignalRange;
            set => data.SignalRange = value;
        }
        public TTimeRange TimeRange {
            get => data.TimeRange;
            set => data.TimeRange = value;
        }
        public TTimeScale TimeScale {
            get => data.TimeScale;
            set => data.TimeScale = value;
        }
        /// <summary>
        /// Start and end are kept separately and are not checked against each other or against
        /// TimeRange, so a start of 10 with an end of 5 is stored unchanged.
        /// </summary>
        public double TimeRangeStart {
            get => data.TimeRangeStart;
            set => data.TimeRangeStart = value;
        }
        public double TimeRangeEnd {
            get => data.TimeRangeEnd;
            set => data.TimeRangeEnd = value;
        }
        public int PagesWide {
            get => data.PagesWide;
            set => data.PagesWide = value;
        }

        public int GetPageWidth() { return data.PageWidth; }
        public int GetPageHeight() { return data.PageHeight; }
        public int GetHorizontalMargin() { return data.HorizontalMargin; }
        public int GetVerticalMargin() { return data.VerticalMargin; }
        public double GetPrintRatioX() { return data.PrintRatioX; }
        public double GetPrintRatioY() { return data.PrintRatioY; }
        public int GetPrintPageX() { return data.PrintPageX; }
        public int GetPrintPageY() { return data.PrintPageY; }
        /// <summary>
        /// Returns the handle boxed as uint in a 32-bit process and as ulong in a 64-bit one. This
        /// reverses the conversion in the copy constructor, so a handle of 0xFFFFFFFF read back
        /// through FromObject keeps its value.
        /// </summary>
        public object GetPrinterDC() { return UIntPtrHelper.ToObject(data.PrinterDC); }
        public bool GetUseColor() { return data.UseColor; }
        public bool GetFitToPage() { return data.FitToPage; }
        public bool GetCenterHorizontal() { return data.CenterHorizontal; }
        public bool GetCenterVertical() { return data.CenterVertical; }
        public TSignalRange GetSignalRange() { return data.SignalRange; }
        public TTimeRange GetTimeRange() { return data.TimeRange; }
        public TTimeScale GetTimeScale() { return data.TimeScale; }
        public double GetTimeRangeStart() { return data.TimeRangeStart; }
        public double GetTimeRangeEnd() { return data.TimeRangeEnd; }
        public int GetPagesWide() { return data.PagesWide; }
    }
}
