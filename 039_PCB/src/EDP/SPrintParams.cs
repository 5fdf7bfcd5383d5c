/*
 * Holds page size, margins, print ratios, page indices, color and centering switches, and the
 * signal, time-range and scale choices in one mutable struct that is copied whenever it is
 * assigned.
 */
namespace EDP
{
  public struct SPrintParams
  {
     public System.Int32 PageWidth;
     public System.Int32 PageHeight;
     public System.Int32 HorizontalMargin;
     public System.Int32 VerticalMargin;
     public System.Double PrintRatioX;
     public System.Double PrintRatioY;
     public System.Int32 PrintPageX;
     public System.Int32 PrintPageY;
     public System.UInt32 PrinterDC;
     public System.Boolean UseColor;
     public System.Boolean FitToPage;
     public System.Boolean CenterHorizontal;
     public System.Boolean CenterVertical;
     /// <summary>
     /// A default instance has SignalRange srCurrent, TimeRange trCurrent and TimeScale tsCurrent,
     /// since each is its enum's zero member.
     /// </summary>
     public TSignalRange SignalRange;
     public TTimeRange TimeRange;
     public TTimeScale TimeScale;
     public System.Double TimeRangeStart;
     public System.Double TimeRangeEnd;
     public System.Int32 PagesWide;
  }
  
  
}
