using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChartOptions
    {
        // Description:  Unique name of the plot. Name identifies this plot from others in the collection. If a chart name that is not unique is given then a dialogue box is displayed asking for a new chart name to be given.  	*
        [DispId(507860)]
        string GetProperty_Name();

        /// <summary>
        /// Names must be unique within the collection; a duplicate name makes a dialogue ask for a
        /// new one, so scripted callers can block on it.
        /// </summary>
        [DispId(507861)]
        void SetProperty_Name(string argValue);

        // Description:  Name given to chart title. The title can be displayed on the chart  	*
        [DispId(507862)]
        string GetProperty_Title();

        /// <summary>
        /// Only changes the displayed title text; the chart is still looked up by Name.
        /// </summary>
        [DispId(507863)]
        void SetProperty_Title(string argValue);

        // Description:  Indicates if the chart contains complex values 	*
        [DispId(507864)]
        bool GetProperty_ComplexY();

        /// <summary>
        /// Complex charts carry real and imaginary parts for each point, as AddDataPointToChart
        /// takes both.
        /// </summary>
        [DispId(507865)]
        void SetProperty_ComplexY(bool argValue);

        // Description:  Name of the quantity being plotted on the X Axis, e.g. Time 	*
        [DispId(507866)]
        string GetProperty_XAxisLabel();

        /// <summary>
        /// Label text only, for example Time; it has no effect on scaling.
        /// </summary>
        [DispId(507867)]
        void SetProperty_XAxisLabel(string argValue);

        // Description:  Units of the quantity being plotted, e.g. sec, Volts 	*
        [DispId(507868)]
        string GetProperty_XUnits();

        /// <summary>
        /// Unit text shown with the axis, for example sec.
        /// </summary>
        [DispId(507869)]
        void SetProperty_XUnits(string argValue);

        // Description:  Chart minimum graticule value 	*
        [DispId(507870)]
        double GetProperty_XMin();

        /// <summary>
        /// Has effect on the drawn axis only while AutoXMin is false.
        /// </summary>
        [DispId(507871)]
        void SetProperty_XMin(double argValue);

        // Description:  Chart maximum graticule value	*
        [DispId(507872)]
        double GetProperty_XMax();

        /// <summary>
        /// Has effect on the drawn axis only while AutoXMax is false; keep it above XMin.
        /// </summary>
        [DispId(507873)]
        void SetProperty_XMax(double argValue);

        // Description:  Chart division of graticule divisions  *
        [DispId(507874)]
        double GetProperty_XDiv();

        /// <summary>
        /// Graticule step; it has effect only while AutoXDiv is false.
        /// </summary>
        [DispId(507875)]
        void SetProperty_XDiv(double argValue);

        // Description:  Flag indicating that the minimum value for the X (horiz) axis should be calculated automatically			*
        [DispId(507876)]
        bool GetProperty_AutoXMin();

        /// <summary>
        /// When true, XMin is calculated automatically, so a value written there is not used.
        /// </summary>
        [DispId(507877)]
        void SetProperty_AutoXMin(bool argValue);

        // Description:  Flag indicating that the maximum value for the X (horiz) axis should be calculated automatically			*
        [DispId(507878)]
        bool GetProperty_AutoXMax();

        /// <summary>
        /// When true, XMax is calculated automatically, so a value written there is not used.
        /// </summary>
        [DispId(507879)]
        void SetProperty_AutoXMax(bool argValue);

        // Description:  Flag indicating that the Division value for the X (horiz) axis should be calculated automatically *
        [DispId(507880)]
        bool GetProperty_AutoXDiv();

        /// <summary>
        /// When true, the division step is calculated automatically, so XDiv is not used.
        /// </summary>
        [DispId(507881)]
        void SetProperty_AutoXDiv(bool argValue);

        // Description:  Scaling options for the plotted axes. Scaling methods are LINEAR = 0, LOG = 1 	*
        [DispId(507882)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetProperty_XScaleMode();

        /// <summary>
        /// Accepts LINEAR = 0 or LOG = 1, as documented on the getter.
        /// </summary>
        [DispId(507883)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetProperty_XScaleMode(int argValue);

        // Description:  log base value.	*
        [DispId(507884)]
        int GetProperty_LogScaleBase();

        /// <summary>
        /// Used only when the scale mode is LOG.
        /// </summary>
        [DispId(507885)]
        void SetProperty_LogScaleBase(int argValue);
    }
}
